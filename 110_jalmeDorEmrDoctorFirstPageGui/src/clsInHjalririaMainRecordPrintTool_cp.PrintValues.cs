/*
 * Builds the data for one printout of the inpatient first-page template. The fixed set of
 * print-line objects is created on each call and handed to clsPrintContext in a fixed order. Each
 * line's m_ObjPrintLineInfo is then filled from m_objPrintInfo, m_objCurrentPatient and
 * m_objCollection. Most lines get a flat object array whose slot positions are what that line
 * receives. Operations, babies, chemotherapy drugs and operation diagnoses get arrays of per-row
 * arrays, and a few lines get null or the patient object itself. One flag, computed before any
 * section runs, decides whether each section reads the collection or writes blanks.
 */
using System;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页: 对应打印模板
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_cp : infPrintRecord
    {
        /// <summary>
        /// Every call replaces all line objects and the context, so nothing from an earlier call
        /// carries over. m_objPrintInfo is dereferenced from the start with no null test, so it
        /// must be set before this runs. m_objCurrentPatient, m_objCollection and the three strings
        /// passed to constructors are read as they stand at call time.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            #region PrintLine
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

            m_objLine100 = new clsPrintLine100();
            // m_strOperation is read here, before any section below, so it must already hold its
            // value when the method is called.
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
            #endregion

            // The context is built from the same instances that are filled further down. The print
            // lines are classes derived from clsPrintLineBase, so the context holds references to
            // them. Setting m_ObjPrintLineInfo after this point still reaches what the context
            // sees. The order in the array is the registration order: 1 to 21, then 100 to 129.
            this.m_objPrintContext = new clsPrintContext(new clsPrintLineBase[]
            { 
                 m_objLine1 
                ,m_objLine2,m_objLine3,m_objLine4,m_objLine5,m_objLine6,m_objLine7,m_objLine8
                ,m_objLine9,m_objLine10,m_objLine11,m_objLine12,m_objLine13,m_objLine14,m_objLine15,m_objLine16
                ,m_objLine17,m_objLine18,m_objLine19,m_objLine20,m_objLine21,m_objLine100,m_objLine101,m_objLine102,m_objLine103,m_objLine104,m_objLine105
                ,m_objLine106,m_objLine107,m_objLine108,m_objLine109,m_objLine110,m_objLine111,m_objLine112,m_objLine113,m_objLine114,m_objLine115,m_objLine116
                ,m_objLine117,m_objLine118,m_objLine119,m_objLine120,m_objLine121,m_objLine122,m_objLine123,m_objLine124,m_objLine125,m_objLine126,m_objLine127,m_objLine128 ,m_objLine129
            });

            #region objContext
            // The first print time is copied into the context before any line is filled.
            m_objPrintContext.m_DtmFirstPrintTime = this.m_objPrintInfo.m_dtmFirstPrintTime;
            // The flag is true only when an inpatient ID is present and both m_objCollection and
            // its m_objContent exist. It does not cover the diagnosis, operation, baby or
            // chemotherapy arrays, so those are tested again where they are used.
            bool blnIsCollectionNotNull = false;
            if (m_objPrintInfo.m_strInPatentID != ""
                && this.m_objCollection != null
                && this.m_objCollection.m_objContent != null)
            {
                // Once set, the flag is not recomputed. Every later section that checks it sees
                // the same answer.
                blnIsCollectionNotNull = true;
            }

            object[] objTest = null;

            // objvalue holds one row at a time in the sections that build per-row arrays. A fresh
            // array is created for every row, so rows never alias each other.
            object[] objvalue = null;

            #region Line1 基本信息
            // Slot 0 is the birthplace and slot 1 the patient object. A new object array starts
            // with every slot null.
            objTest = new object[2];
            if (blnIsCollectionNotNull)
            {
                // When the flag is true but the birthplace is null, slot 0 is left null rather
                // than "". Only the flag-false branch writes an empty string.
                if (this.m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    objTest[0] = this.m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                objTest[0] = "";
            }
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                // 描述 1.出生地 2.籍贯 3.姓名 4.性别 5.婚姻状况
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
                objTest[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = objTest;
                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;

                // 描述 1.年龄 2.民族 3.职种 4.职业 5.出生日
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;

                // 描述 1.门牌号码 2.地址邮政编码 3.电话 4.工作单位或家庭地址 5.工作单位或家庭邮政编码 6.电话
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;
            }
            else
            {
                // Without an inpatient ID, all five lines get null, even though objTest was
                // already filled above. That array is then discarded.
                m_objLine1.m_ObjPrintLineInfo = null;
                m_objLine2.m_ObjPrintLineInfo = null;
                m_objLine3.m_ObjPrintLineInfo = null;
                m_objLine4.m_ObjPrintLineInfo = null;
                m_objLine5.m_ObjPrintLineInfo = null;
            }
            #endregion Line1

            #region Line2 住院者的基本信息：入院时间、科室、病房和转科情况
            // Admission row slots: 0 the HIS admission time, 1 the admission department name, 2
            // the ward name, 3 m_strChangeDept.
            objTest = new object[4];
            // The guard tests m_dtmInPatientDate, but the time that prints comes from
            // m_dtmHISInPatientDate. A record passes the guard on the first date and can still
            // print a blank time.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // Both DateTime.MinValue and 1900-01-01 00:00 count as unset here. The format puts
                // four spaces after the year, four after the month and three after the day, so
                // year, month, day and hour each land in their own box.
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    objTest[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    objTest[0] = "";
                }


                // Null names become "" so the line always gets strings in slots 1 and 2.
                objTest[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objTest[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                // m_strChangeDept is copied without the null-to-empty step used for slots 1 and 2,
                // so this slot can be null.
                objTest[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                // With no inpatient ID or no admission date, all four admission slots are blank
                // strings.
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine6.m_ObjPrintLineInfo = objTest;
            #endregion Line2

            #region Line3 住院者的基本信息：出院时间、科室、病房和住院天数
            // Discharge row slots: 0 the discharge time, 1 the discharge department, 2 the ward, 3
            // the length-of-stay text.
            objTest = new object[4];

            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime objOutHjalririaTime;
                // If reading the discharge date throws, 1900-01-01 is used instead, produced by
                // DateTime.Parse on fixed text.
                try
                {
                    objOutHjalririaTime = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                { objOutHjalririaTime = DateTime.Parse("1900-1-1"); }
                // The discharge time, department and ward print only when discharge is strictly
                // later than the HIS admission time. A default or earlier discharge time blanks
                // all three, while the stay length in slot 3 is still filled.
                if (objOutHjalririaTime > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    // This uses the same spaced year, month, day and hour layout as the admission
                    // time, so both rows line up on the form.
                    objTest[0] = objOutHjalririaTime.ToString("yyyy    MM    dd   HH");

                    objTest[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objTest[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objTest[0] = "";
                    objTest[1] = "";
                    objTest[2] = "";
                }
                // The stay length is taken from m_strInHjalririaDays as stored. It is not derived
                // from the two dates.
                objTest[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine7.m_ObjPrintLineInfo = objTest;
            #endregion Line3

            #region Line4 入院情况
            // Admission-condition row slots: 0 the diagnosis text, 1 the doctor's name, 2 the
            // condition number.
            objTest = new object[3];
            // 0个诊断；1；确认时间
            if (blnIsCollectionNotNull)
            {
                // Each s_strGetRightText call pairs a text field from m_objContent with the XML
                // field of the same name from m_objMain. Whatever it returns is what prints.
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strDiagnosis,
                    this.m_objCollection.m_objMain.m_strDiagnosisXML);
                // The name prints only when both the doctor ID and the doctor name are non-null.
                // An empty-string ID still lets the name through, unlike the staff sections
                // further down, which also reject empty IDs.
                if (this.m_objCollection.m_objContent.m_strDoctor == null || this.m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    objTest[1] = "";
                }
                else
                {
                    objTest[1] = this.m_objCollection.m_objContent.m_strDoctorName;
                }
                // The stored admission condition is printed shifted by one, so "0" prints 1 and
                // "2" prints 3. Null, empty or non-numeric text prints blank. The slot holds a
                // boxed int, while the blank and the else branch put a string in the same slot.
                int intCondictionWhenIn;
                objTest[2] = int.TryParse(this.m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn) ? (object)(intCondictionWhenIn + 1) : "";
            }
            else
            {
                // Without collection data, all three slots are empty strings. Slot 2 is then a
                // string, not a number.
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            this.m_objLine8.m_ObjPrintLineInfo = objTest;
            #endregion Line4

            #region Line5 入院诊断
            // Admission diagnoses are gathered from the entries whose type is "1", and the confirm
            // date goes in the last slot. intRows is always the number of matched diagnoses plus
            // one.
            System.Collections.ArrayList myArrayList = new System.Collections.ArrayList();
            int intRows = 1;
            objTest = new object[intRows];
            objTest[0] = "";
            if (blnIsCollectionNotNull && this.m_objCollection.m_objDiagnosisArr != null && this.m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                System.Collections.Generic.List<object> objArray = new System.Collections.Generic.List<object>();
                // Worked example with types "1", "3", "1". After the first entry, intRows is 2 and
                // objTest is [d1, date]. The second entry is rebuilt the same way, still [d1,
                // date]. After the third, intRows is 3 and objTest is [d1, d3, date]. Because the
                // array is rebuilt on every pass, only the last pass decides the result.
                for (int intLoop = 0; intLoop < this.m_objCollection.m_objDiagnosisArr.Length; intLoop++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[intLoop].m_strDIAGNOSISTYPE == "1")
                    {
                        // Only the diagnosis text is kept. The result and ICD-10 fields of type
                        // "1" entries are not printed on this line.
                        myArrayList.Add(this.m_objCollection.m_objDiagnosisArr[intLoop].m_strDIAGNOSIS);
                        intRows++;
                    }
                    objTest = new object[intRows];
                    for (var i = 0; i < intRows - 1; i++)
                        objTest[i] = myArrayList[i];
                    // DateTime.Parse runs before the sentinel text check, so null or unparsable
                    // confirm-date text throws here. The exact text "1900-1-1 0:00:00" parses but
                    // then prints blank, and so does a value equal to MinValue.
                    if (DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                        && this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
                        objTest[intRows - 1] = DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                    else
                        objTest[intRows - 1] = "";
                }
            }
            m_objLine9.m_ObjPrintLineInfo = objTest;
            #endregion Line5

            #region Line6 门诊诊断
            // The outpatient diagnosis line is always given null.
            this.m_objLine10.m_ObjPrintLineInfo = null;
            #endregion Line6

            #region Line7 出院诊断
            // Discharge main-diagnosis row slots: 0 the diagnosis text, 1 the condition sequence,
            // 2 the main ICD-10 code.
            objTest = new object[3];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strMainDiagnosis,
                    this.m_objCollection.m_objMain.m_strMainDiagnosisXML);
                //此元素为原始值，不可能转换
                objTest[1] = this.m_objCollection.m_objContent.m_strMainConditionSeq;
                // The ICD-10 code is copied as stored, with no null-to-empty step, so it may reach
                // the line as null.
                objTest[2] = this.m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = objTest;
            #endregion Line7

            #region Line8 主要手术、操作或介入诊断
            if (!blnIsCollectionNotNull || this.m_objCollection.m_objDiagnosisArr == null || this.m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                System.Collections.Generic.List<object> objArray = new System.Collections.Generic.List<object>();
                for (int intLoop = 0; intLoop < this.m_objCollection.m_objDiagnosisArr.Length; intLoop++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[intLoop].m_strDIAGNOSISTYPE == "3")
                    {
                        objvalue = new object[3];
                        objvalue[0] = this.m_objCollection.m_objDiagnosisArr[intLoop].m_strDIAGNOSIS;
                        objvalue[1] = this.m_objCollection.m_objDiagnosisArr[intLoop].m_strRESULT;
                        objvalue[2] = this.m_objCollection.m_objDiagnosisArr[intLoop].m_strICD10;
                        objArray.Add(objvalue);
                    }
                }
                // Rows keep the order of the source array. ToArray yields object[] whose elements
                // are the three-slot arrays.
                objTest = objArray.ToArray();
                m_objLine12.m_ObjPrintLineInfo = objTest;
            }
            #endregion Line8

            #region Line9 损伤、中毒的外部原因
            // External-cause row slots: description, result and ICD-10 of one diagnosis.
            objTest = new object[3];
            if (blnIsCollectionNotNull)
            {
                // These defaults stay in place when the array is missing, empty or has no type "2"
                // entry. That output looks the same as having no collection at all.
                objTest[0] = string.Empty;
                objTest[1] = string.Empty;
                objTest[2] = string.Empty;

                if (this.m_objCollection.m_objDiagnosisArr != null && this.m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "2")
                        {
                            objTest[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objTest[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objTest[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            break;
                        }
                    }
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = objTest;
            #endregion Line9

            #region Line10 病理诊断
            // This is a single-slot line holding the pathology diagnosis text.
            objTest = new object[1];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strPathologyDiagnosis,
                    this.m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
            }
            else
            {
                objTest[0] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = objTest;
            #endregion Line10

            #region Line11 病理号
            // This is a single-slot line built from the m_strScacheSource text and XML pair.
            objTest = new object[1];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strScacheSource,
                    this.m_objCollection.m_objMain.m_strScacheSourceXML);
            }
            else
            {
                objTest[0] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objTest;
            #endregion Line11

            #region Line12 药物过敏
            // Slot order is m_strSensitive, m_strHbsAg, m_strHCV_Ab, m_strHIV_Ab. Each slot comes
            // from its own text and XML pair.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strSensitive,
                    this.m_objCollection.m_objMain.m_strSensitiveXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strHbsAg,
                    this.m_objCollection.m_objMain.m_strHbsAgXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strHCV_Ab,
                    this.m_objCollection.m_objMain.m_strHCV_AbXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strHIV_Ab,
                    this.m_objCollection.m_objMain.m_strHIV_AbXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = objTest;
            #endregion Line12

            #region Line13 上传内容11
            // The four slots take the agreement fields in this order: AccordWithOutHjalriria,
            // AccordInWithOut, AccordBeforeOperationWithAfter, AccordClinicWithPathology.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccordWithOutHjalriria,
                    this.m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccordInWithOut,
                    this.m_objCollection.m_objMain.m_strAccordInWithOutXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter,
                    this.m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccordClinicWithPathology,
                    this.m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            m_objLine17.m_ObjPrintLineInfo = objTest;
            #endregion Line13

            #region Line 14 无用
            // Slot order is m_strAccordRadiateWithPathology, m_strSalveTimes, m_strSalveSuccess.
            objTest = new object[3];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccordRadiateWithPathology,
                    this.m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strSalveTimes,
                    this.m_objCollection.m_objMain.m_strSalveTimesXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strSalveSuccess,
                    this.m_objCollection.m_objMain.m_strSalveSuccessXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = objTest;
            #endregion Line14

            #region Line15 科室主任1姓名
            // Each of the four slots follows one rule. The Name field prints only when the
            // matching ID field is non-null and non-empty. For example, an empty m_strDirectorDt
            // blanks slot 0 even if m_strDirectorDtName holds a name.
            objTest = new object[4];

            if (blnIsCollectionNotNull)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objTest[0] = "";
                }
                else
                {
                    // The Name field itself is not null-checked. A non-empty ID with a null name
                    // leaves the slot null.
                    objTest[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }


                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objTest[1] = "";
                }
                else
                {
                    objTest[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }

                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objTest[2] = "";
                }
                else
                {
                    objTest[2] = m_objCollection.m_objContent.m_strDtName;
                }

                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objTest[3] = "";
                }
                else
                {
                    objTest[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = objTest;

            #endregion Line15

            #region Line16 科室主任1姓名
            // These four slots follow the same ID-then-name rule for
            // m_strAttendInForAdvancesStudyDt, m_strGraduateStudentIntern, m_strIntern and
            // m_strCoder. The region marker inside the if block does not affect execution.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {

                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objTest[0] = "";
                }
                else
                {
                    objTest[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }

                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    objTest[1] = "";
                }
                else
                {
                    objTest[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }

                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objTest[2] = "";
                }
                else
                {
                    objTest[2] = m_objCollection.m_objContent.m_strInternName;
                }

                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objTest[3] = "";
                }
                else
                {
                    objTest[3] = m_objCollection.m_objContent.m_strCoderName;
                }

                #endregion Line16
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine20.m_ObjPrintLineInfo = objTest;
            #region Line17 科室主任1姓名
            // QC row slots: 0 the quality number, 1 the QC doctor, 2 the QC nurse, 3 the QC date.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {
                int intTempID = -1;
                // The stored quality value is shifted up by one: "0" prints 1 and "2" prints 3.
                // Non-numeric text prints blank, and so does any negative number. So "-1" prints
                // blank here, while the same text in the admission condition would print 0.
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out intTempID))
                {
                    if (intTempID >= 0)
                    {
                        // The slot holds a boxed int in this branch and a string in the others.
                        objTest[0] = intTempID + 1;
                    }
                    else
                    {
                        objTest[0] = "";
                    }
                }
                else
                {
                    objTest[0] = "";
                }

                // The QC doctor and QC nurse follow the same ID-then-name rule as the staff rows
                // above.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objTest[1] = "";
                }
                else
                {
                    objTest[1] = m_objCollection.m_objContent.m_strQCDtName;
                }

                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objTest[2] = "";
                }
                else
                {
                    objTest[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }

                // DateTime.Parse throws on an unparsable QC time. Null or empty text, the sentinel
                // text and MinValue all print blank.
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                    objTest[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                else
                    objTest[3] = "";
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine21.m_ObjPrintLineInfo = objTest;
            #endregion Line17

            #region Line19 手术、操作情况
            if (!blnIsCollectionNotNull || this.m_objCollection.m_objOperationArr == null || this.m_objCollection.m_objOperationArr.Length <= 0)
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                // The outer array is sized to the operation count, so every index is filled by the
                // loop below.
                objTest = new object[this.m_objCollection.m_objOperationArr.Length];

                for (int intLoop = 0; intLoop < this.m_objCollection.m_objOperationArr.Length; intLoop++)
                {
                    objvalue = new object[9];
                    objvalue[0] = m_objCollection.m_objOperationArr[intLoop].m_strOperationID;

                    // The operation date is parsed with no sentinel check, so null or unparsable
                    // text throws and ends the whole method. A valid date prints as four-digit
                    // year, month and day joined by hyphens.
                    objvalue[1] = DateTime.Parse(m_objCollection.m_objOperationArr[intLoop].m_strOperationDate).ToString("yyyy-MM-dd");

                    objvalue[2] = m_objCollection.m_objOperationArr[intLoop].m_strOperationName;

                    objvalue[3] = m_objCollection.m_objOperationArr[intLoop].m_strOperatorName;

                    objvalue[4] = m_objCollection.m_objOperationArr[intLoop].m_strAssistant1Name;

                    objvalue[5] = m_objCollection.m_objOperationArr[intLoop].m_strAssistant2Name;

                    // The anaesthesia mode name prints only when both its ID and its name are
                    // non-null.
                    if (m_objCollection.m_objOperationArr[intLoop].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[intLoop].m_strAanaesthesiaModeName == null)
                    {
                        objvalue[6] = "";
                    }
                    else
                    {
                        objvalue[6] = m_objCollection.m_objOperationArr[intLoop].m_strAanaesthesiaModeName;

                    }
                    objvalue[7] = m_objCollection.m_objOperationArr[intLoop].m_strCutLevel;

                    objvalue[8] = m_objCollection.m_objOperationArr[intLoop].m_strAnaesthetistName;

                    // This pass turns every null slot into "", so operation rows never carry null.
                    // No other multi-row section does this.
                    for (int intSubLoop = 0; intSubLoop < 9; intSubLoop++)
                    {
                        if (objvalue[intSubLoop] == null)
                        {
                            objvalue[intSubLoop] = "";
                        }
                    }
                    objTest[intLoop] = objvalue;
                }
                this.m_objLine102.m_ObjPrintLineInfo = objTest;
            }
            #endregion Line19

            #region Line21 新生儿调查内容
            if (!blnIsCollectionNotNull || this.m_objCollection.m_objBabyArr == null || this.m_objCollection.m_objBabyArr.Length <= 0)
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                objTest = new object[this.m_objCollection.m_objBabyArr.Length];
                for (int intLoop = 0; intLoop < this.m_objCollection.m_objBabyArr.Length; intLoop++)
                {
                    // Flag fields become "√" only for the exact text "True" or "1". The comparison
                    // is ordinal and case-sensitive, so "true", "False", "0", null and "" all
                    // print blank.
                    objvalue = new object[18];
                    // Slots 0, 6 and 13 to 17 copy text as stored: sequence ID, weight, infection
                    // times, infection name, ICD-10, salve times and salve success times. Unlike
                    // operation rows, nulls are not replaced with "" here.
                    objvalue[0] = this.m_objCollection.m_objBabyArr[intLoop].m_strSeqID;
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strMale == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strMale == "1")
                        objvalue[1] = "√";
                    else
                        objvalue[1] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strFemale == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strFemale == "1")
                        objvalue[2] = "√";
                    else
                        objvalue[2] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strLiveBorn == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strLiveBorn == "1")
                        objvalue[3] = "√";
                    else
                        objvalue[3] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strDieBorn == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strDieBorn == "1")
                        objvalue[4] = "√";
                    else
                        objvalue[4] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strDieNotBorn == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strDieNotBorn == "1")
                        objvalue[5] = "√";
                    else
                        objvalue[5] = "";
                    objvalue[6] = this.m_objCollection.m_objBabyArr[intLoop].m_strWeight;
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strDie == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strDie == "1")
                        objvalue[7] = "√";
                    else
                        objvalue[7] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strChangeDepartment == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strChangeDepartment == "1")
                        objvalue[8] = "√";
                    else
                        objvalue[8] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strOutHjalriria == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strOutHjalriria == "1")
                        objvalue[9] = "√";
                    else
                        objvalue[9] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strNaturalCondiction == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strNaturalCondiction == "1")
                        objvalue[10] = "√";
                    else
                        objvalue[10] = "";

                    // The two Suffocate flags are tested separately, so both slot 11 and slot 12
                    // can show a check mark at once.
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strSuffocate1 == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strSuffocate1 == "1")
                        objvalue[11] = "√";
                    else
                        objvalue[11] = "";
                    if (this.m_objCollection.m_objBabyArr[intLoop].m_strSuffocate2 == "True" || this.m_objCollection.m_objBabyArr[intLoop].m_strSuffocate2 == "1")
                        objvalue[12] = "√";
                    else
                        objvalue[12] = "";
                    objvalue[13] = this.m_objCollection.m_objBabyArr[intLoop].m_strInfectionTimes;
                    objvalue[14] = this.m_objCollection.m_objBabyArr[intLoop].m_strInfectionName;
                    objvalue[15] = this.m_objCollection.m_objBabyArr[intLoop].m_strICD10;
                    objvalue[16] = this.m_objCollection.m_objBabyArr[intLoop].m_strSalveTimes;
                    objvalue[17] = this.m_objCollection.m_objBabyArr[intLoop].m_strSalveSuccessTimes;
                    // Each row array is assigned straight into its index, so the row order matches
                    // m_objBabyArr.
                    objTest[intLoop] = objvalue;
                }
                this.m_objLine109.m_ObjPrintLineInfo = objTest;
            }
            #endregion Line21

            #region Line22 放射物理中心治疗计划
            // Radiotherapy row slots: 0 and 1 the mode and rule sequence values as stored, 2 to 5
            // check marks for m_strRTCo, m_strRTAccelerator, m_strRTX_Ray and m_strRTLacuna.
            objTest = new object[6];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = this.m_objCollection.m_objContent.m_strRTModeSeq;
                objTest[1] = this.m_objCollection.m_objContent.m_strRTRuleSeq;
                // These use the same "True" or "1" rule as the baby flags. Anything else prints
                // blank.
                if (this.m_objCollection.m_objContent.m_strRTCo == "True" || this.m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    objTest[2] = "√";
                }
                else
                {
                    objTest[2] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTAccelerator == "True" || this.m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objTest[3] = "√";
                }
                else
                {
                    objTest[3] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTX_Ray == "True" || this.m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objTest[4] = "√";
                }
                else
                {
                    objTest[4] = "";
                }
                if (this.m_objCollection.m_objContent.m_strRTLacuna == "True" || this.m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objTest[5] = "√";
                }
                else
                {
                    objTest[5] = "";
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
                objTest[5] = "";
            }
            this.m_objLine111.m_ObjPrintLineInfo = objTest;
            #endregion Line22

            #region Line23 原发照射
            // Slot order is the sequence value as stored, the Gy, times and days texts from their
            // XML pairs, then one combined date-range string.
            objTest = new object[5];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = this.m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOriginalDiseaseGy,
                    this.m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOriginalDiseaseTimes,
                    this.m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOriginalDiseaseDays,
                    this.m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // The begin date prints as two-digit year, month and day with three spaces between
                // the parts and five after, 17 characters in all. The end date has three trailing
                // spaces. Only the exact zero-padded text "1900-01-01 00:00:00" is blanked. This
                // differs from the unpadded sentinel used for the confirm and QC dates, so other
                // spellings of that date are parsed and printed.
                objTest[4] = (this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ?
                         "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     "))
                         + (this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ?
                         "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
            }
            this.m_objLine112.m_ObjPrintLineInfo = objTest;
            #endregion Line23

            #region Line24 颈线照射
            // This section has the same five-slot layout as the section above, filled from the
            // Lymph fields.
            objTest = new object[5];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = this.m_objCollection.m_objContent.m_strLymphSeq;
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strLymphGy,
                    this.m_objCollection.m_objMain.m_strLymphGyXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strLymphTimes,
                    this.m_objCollection.m_objMain.m_strLymphTimesXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strLymphDays,
                    this.m_objCollection.m_objMain.m_strLymphDaysXML);
                // The date-range rules here match the section above, applied to
                // m_strLymphBeginDate and m_strLymphEndDate.
                objTest[4] = (this.m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ?
                         "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     "))
                         + (this.m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ?
                         "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
            }
            this.m_objLine113.m_ObjPrintLineInfo = objTest;
            #endregion Line24

            #region Line25 转移照射
            // The metastasis line has no sequence slot. It carries Gy, times and days, with the
            // date range in slot 3 instead of slot 4.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strMetastasisGy,
                    this.m_objCollection.m_objMain.m_strMetastasisGyXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strMetastasisTimes,
                    this.m_objCollection.m_objMain.m_strMetastasisTimesXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strMetastasisDays,
                    this.m_objCollection.m_objMain.m_strMetastasisDaysXML);
                // The same begin and end formats and the same zero-padded sentinel apply to the
                // metastasis dates.
                objTest[3] = (this.m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ?
                       "                 " : DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     "))
                       + (this.m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ?
                       "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine114.m_ObjPrintLineInfo = objTest;
            #endregion Line25

            #region Line26 化学治疗方式
            // Chemotherapy mode row: slot 0 is the mode sequence as stored, and slots 1 to 4 are
            // check marks for WholeBody, Local, Intubate and Thorax.
            objTest = new object[5];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = this.m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    objTest[1] = "√";
                }
                else
                {
                    objTest[1] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || this.m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                {
                    objTest[2] = "√";
                }
                else
                {
                    objTest[2] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    objTest[3] = "√";
                }
                else
                {
                    objTest[3] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || this.m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    objTest[4] = "√";
                }
                else
                {
                    objTest[4] = "";
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
            }
            this.m_objLine115.m_ObjPrintLineInfo = objTest;
            #endregion Line26

            #region Line27 化学治疗途径
            // Four check marks in the order Abdomen, Spinal, OtherTry, Other. Each follows the
            // same "True" or "1" rule.
            objTest = new object[4];
            if (blnIsCollectionNotNull)
            {
                if (this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    objTest[0] = "√";
                }
                else
                {
                    objTest[0] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || this.m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objTest[1] = "√";
                }
                else
                {
                    objTest[1] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || this.m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                {
                    objTest[2] = "√";
                }
                else
                {
                    objTest[2] = "";
                }
                if (this.m_objCollection.m_objContent.m_strChemotherapyOther == "True" || this.m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    objTest[3] = "√";
                }
                else
                {
                    objTest[3] = "";
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
            }
            this.m_objLine116.m_ObjPrintLineInfo = objTest;
            #endregion Line27

            #region Line28 化学治疗药物
            if (!blnIsCollectionNotNull || this.m_objCollection.m_objChemotherapyArr == null || this.m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                m_objLine118.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                objTest = new object[m_objCollection.m_objChemotherapyArr.Length];
                for (int intLoop = 0; intLoop < m_objCollection.m_objChemotherapyArr.Length; intLoop++)
                {
                    objvalue = new object[4];
                    // Like the operation dates, this date is parsed with no sentinel or null
                    // check, so bad text throws and ends the method.
                    objvalue[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[intLoop].m_strChemotherapyDate).ToString("yyyy-MM-dd");

                    objvalue[1] = m_objCollection.m_objChemotherapyArr[intLoop].m_strMedicineName;
                    objvalue[2] = m_objCollection.m_objChemotherapyArr[intLoop].m_strPeriod;
                    // The outcome code comes from the first flag that is "True" or "1", checked in
                    // the order CR, PR, MR, S, P, NA, mapping to "3" through "8". For example, CR
                    // "0" with PR "True" gives "4". With no flag set, slot 3 keeps the array
                    // default of null.
                    if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_CR == "1")
                    {
                        objvalue[3] = "3";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_PR == "1")
                    {
                        objvalue[3] = "4";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_MR == "1")
                    {
                        objvalue[3] = "5";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_S == "1")
                    {
                        objvalue[3] = "6";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_P == "1")
                    {
                        objvalue[3] = "7";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[intLoop].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[intLoop].m_strField_NA == "1")
                    {
                        objvalue[3] = "8";
                    }
                    objTest[intLoop] = objvalue;
                }
                this.m_objLine118.m_ObjPrintLineInfo = objTest;
            }
            #endregion Line28

            #region Line29 治疗效果
            // Six amount slots, each from its text and XML pair, in the order TotalAmt, BedAmt,
            // NurseAmt, WMAmt, CMFinishedAmt, CMSemiFinishedAmt.
            objTest = new object[6];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strTotalAmt,
                    this.m_objCollection.m_objMain.m_strTotalAmtXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strBedAmt,
                    this.m_objCollection.m_objMain.m_strBedAmtXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strNurseAmt,
                    this.m_objCollection.m_objMain.m_strNurseAmtXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strWMAmt,
                    this.m_objCollection.m_objMain.m_strWMAmtXML);
                objTest[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strCMFinishedAmt,
                    this.m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objTest[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strCMSemiFinishedAmt,
                    this.m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
                objTest[5] = "";
            }
            this.m_objLine119.m_ObjPrintLineInfo = objTest;
            #endregion Line29

            #region Line30 医药费用
            // Seven amount slots in the order RadiationAmt, AssayAmt, O2Amt, BloodAmt,
            // TreatmentAmt, OperationAmt, DeliveryChildAmt.
            objTest = new object[7];
            if (blnIsCollectionNotNull)
            {
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strRadiationAmt,
                    this.m_objCollection.m_objMain.m_strRadiationAmtXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAssayAmt,
                    this.m_objCollection.m_objMain.m_strAssayAmtXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strO2Amt,
                    this.m_objCollection.m_objMain.m_strO2AmtXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strBloodAmt,
                    this.m_objCollection.m_objMain.m_strBloodAmtXML);
                objTest[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strTreatmentAmt,
                    this.m_objCollection.m_objMain.m_strTreatmentAmtXML);
                objTest[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOperationAmt,
                    this.m_objCollection.m_objMain.m_strOperationAmtXML);
                objTest[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strDeliveryChildAmt,
                    this.m_objCollection.m_objMain.m_strDeliveryChildAmtXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
                objTest[5] = "";
                objTest[6] = "";
            }

            this.m_objLine120.m_ObjPrintLineInfo = objTest;
            #endregion Line30

            #region Line31 余下
            // Seven more amount slots in the order CheckAmt, AnaethesiaAmt, BabyAmt, AccompanyAmt,
            // OtherAmt1, OtherAmt2, OtherAmt3.
            objTest = new object[7];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strCheckAmt,
                    this.m_objCollection.m_objMain.m_strCheckAmtXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAnaethesiaAmt,
                    this.m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strBabyAmt,
                    this.m_objCollection.m_objMain.m_strBabyAmtXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strAccompanyAmt,
                    this.m_objCollection.m_objMain.m_strAccompanyAmtXML);
                objTest[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOtherAmt1,
                    this.m_objCollection.m_objMain.m_strOtherAmt1XML);
                objTest[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOtherAmt2,
                    this.m_objCollection.m_objMain.m_strOtherAmt2XML);
                objTest[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOtherAmt3,
                    this.m_objCollection.m_objMain.m_strOtherAmt3XML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
                objTest[5] = "";
                objTest[6] = "";
            }
            this.m_objLine121.m_ObjPrintLineInfo = objTest;
            #endregion Line31

            #region Line32 尸检
            objTest = new object[2];
            if (blnIsCollectionNotNull)
            {
                // "True" or "1" prints "1" and "False" or "0" prints "2". Anything else, including
                // null or an empty string, prints "-1", so the template gets a distinct value when
                // nothing was recorded.
                if (this.m_objCollection.m_objContent.m_strCorpseCheck == "True" || this.m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objTest[0] = "1";
                }
                else
                    if (this.m_objCollection.m_objContent.m_strCorpseCheck == "False" || this.m_objCollection.m_objContent.m_strCorpseCheck == "0")
                {
                    objTest[0] = "2";
                }
                else
                {
                    objTest[0] = "-1";
                }
                // The first-case flag has only two outcomes: "True" or "1" gives "1", and anything
                // else, including null, gives "2". So unlike the corpse check, a missing value
                // cannot be told apart from a recorded no.
                if (this.m_objCollection.m_objContent.m_strFirstCase == "True" || this.m_objCollection.m_objContent.m_strFirstCase == "1")
                {
                    objTest[1] = "1";
                }
                else
                {
                    objTest[1] = "2";
                }
            }
            else
            {
                // Without collection data, both slots are empty strings, which differs from the
                // "-1" printed when data exists but the corpse check is unrecorded.
                objTest[0] = "";
                objTest[1] = "";
            }
            this.m_objLine122.m_ObjPrintLineInfo = objTest;
            #endregion Line32

            #region Line33 随访
            objTest = new object[3];
            if (blnIsCollectionNotNull)
            {
                // The follow-up flag uses the same two-way mapping, "1" or "2".
                if (this.m_objCollection.m_objContent.m_strFollow == "True" || this.m_objCollection.m_objContent.m_strFollow == "1")
                {
                    objTest[0] = "1";
                }
                else
                {
                    objTest[0] = "2";
                }
                // Week, month and year texts are joined with ";" into one slot. For example, "2",
                // "" and "" become "2;;". The separators are always present, so the line receives
                // two semicolons even when all three parts are empty.
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strFollow_Week,
                    this.m_objCollection.m_objMain.m_strFollow_WeekXML) + ";" +
               jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strFollow_Month,
                    this.m_objCollection.m_objMain.m_strFollow_MonthXML) + ";" +
               jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strFollow_Year,
                    this.m_objCollection.m_objMain.m_strFollow_YearXML);
                // The model-case flag also maps to "1" or "2" and has no blank outcome when data
                // exists.
                if (this.m_objCollection.m_objContent.m_strModelCase == "True" || this.m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    objTest[2] = "1";
                }
                else
                {
                    objTest[2] = "2";
                }
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            this.m_objLine123.m_ObjPrintLineInfo = objTest;
            #endregion Line33

            #region Line34 血型
            // Blood-type row: slot 0 the type text from its XML pair, then m_strBloodRh and
            // m_strBloodTransActoin copied as stored.
            objTest = new object[3];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strBloodType,
                    this.m_objCollection.m_objMain.m_strBloodTypeXML);
                objTest[1] = this.m_objCollection.m_objContent.m_strBloodRh;
                objTest[2] = this.m_objCollection.m_objContent.m_strBloodTransActoin;
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
            }
            this.m_objLine124.m_ObjPrintLineInfo = objTest;
            #endregion Line34

            #region Line35 输血、输液、血液成分
            objTest = new object[5];
            if (blnIsCollectionNotNull)
            {

                // From here on, text is taken through clsXmlTool.s_strGetRightText, with the same
                // text and XML argument pairs as the ctlRichTextBox calls above. Slot order is
                // RBC, PLT, Plasm, WholeBlood, OtherBlood.
                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strRBC,
                    this.m_objCollection.m_objMain.m_strRBCXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strPLT,
                    this.m_objCollection.m_objMain.m_strPLTXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strPlasm,
                    this.m_objCollection.m_objMain.m_strPlasmXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strWholeBlood,
                    this.m_objCollection.m_objMain.m_strWholeBloodXML);
                objTest[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strOtherBlood, this.m_objCollection.m_objMain.m_strOtherBloodXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
            }
            this.m_objLine125.m_ObjPrintLineInfo = objTest;
            #endregion Line35

            #region Line36 会诊
            // Six slots in the order Consultation, LongDistanctConsultation, TOPLevel,
            // NurseLevelI, NurseLevelII, NurseLevelIII.
            objTest = new object[6];
            if (blnIsCollectionNotNull)
            {

                objTest[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strConsultation,
                    this.m_objCollection.m_objMain.m_strConsultationXML);
                objTest[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strLongDistanctConsultation,
                    this.m_objCollection.m_objMain.m_strLongDistanctConsultationXML);
                objTest[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strTOPLevel,
                    this.m_objCollection.m_objMain.m_strTOPLevelXML);
                objTest[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strNurseLevelI,
                    this.m_objCollection.m_objMain.m_strNurseLevelIXML);
                objTest[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strNurseLevelII,
                    this.m_objCollection.m_objMain.m_strNurseLevelIIXML);
                objTest[5] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(
                    this.m_objCollection.m_objContent.m_strNurseLevelIII,
                    this.m_objCollection.m_objMain.m_strNurseLevelIIIXML);
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
                objTest[2] = "";
                objTest[3] = "";
                objTest[4] = "";
                objTest[5] = "";
            }
            this.m_objLine126.m_ObjPrintLineInfo = objTest;
            #endregion Line36

            #region Line37 重症护理
            objTest = new object[2];
            if (blnIsCollectionNotNull)
            {

                // m_strICU and m_strSpecialNurse are copied as stored, with no null-to-empty step.
                objTest[0] = this.m_objCollection.m_objContent.m_strICU;
                objTest[1] = this.m_objCollection.m_objContent.m_strSpecialNurse;
            }
            else
            {
                objTest[0] = "";
                objTest[1] = "";
            }
            this.m_objLine127.m_ObjPrintLineInfo = objTest;
            #endregion Line37
            #endregion
        }
    }
}
