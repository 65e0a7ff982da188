/*
 * Builds the print data for an inpatient front-page record. It creates one print-line object per
 * form section, hands them to a new clsPrintContext in the order listed, and then fills each
 * line's m_ObjPrintLineInfo from three shared fields: m_objPrintInfo for admission and discharge
 * data, m_objCurrentPatient for the patient block, and m_objCollection for the saved record with
 * its diagnosis, operation, baby and chemotherapy arrays. Single-row lines get an object array
 * whose slot order is the column order that line expects. Table lines get an array of row arrays,
 * or null. Without a saved record, most single-row lines get empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页打印类
    /// </summary>
    public partial class clsInHjalririaMainRecordCSPrintTool : infPrintRecord
    {
        /// <summary>
        /// 设置打印行的数据
        /// </summary>
        private void m_mthSetPrintValue()
        {
            #region 新建该病历所有行对象
            //基本信息
            m_objLine1 = new clsPrintLine1();
            // m_objLine1 to m_objLine5 form the patient block. Further down they receive
            // m_objCurrentPatient, and m_objLine2 receives it paired with the birthplace.
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            //入出院信息
            m_objLine6 = new clsPrintLine6();
            // m_objLine6 and m_objLine7 take their values from m_objPrintInfo rather than the
            // saved record. They are filled even when blnExist is false, as long as an inpatient
            // ID and an admission date are present.
            m_objLine7 = new clsPrintLine7();
            //临床诊断
            m_objLine8 = new clsPrintLine8();
            m_objLine9 = new clsPrintLine9();
            m_objLine10 = new clsPrintLine10();
            m_objLine11 = new clsPrintLine11();
            m_objLine12 = new clsPrintLine12();
            //医院感染诊断
            m_objLine13 = new clsPrintLine13();
            //病理诊断
            m_objLine14 = new clsPrintLine14();
            //细胞学诊断
            m_objLine15 = new clsPrintLine15();
            //药物过敏史，血培养，乙肝表面抗原，丙型病毒
            m_objLine16 = new clsPrintLine16();
            m_objLine17 = new clsPrintLine17();
            m_objLine18 = new clsPrintLine18();
            //各级医师
            m_objLine19 = new clsPrintLine19();
            m_objLine20 = new clsPrintLine20();
            m_objLine21 = new clsPrintLine21();
            //手术数据
            m_objLine100 = new clsPrintLine100();
            // m_objLine101, m_objLine107 and m_objLine117 are the lines built with a string
            // argument (m_strOperation, m_strBaby and m_strChemotherapy). The operation, baby and
            // chemotherapy table rows built below go to m_objLine102, m_objLine109 and
            // m_objLine118 instead.
            m_objLine101 = new clsPrintLine101(m_strOperation);
            m_objLine102 = new clsPrintLine102();
            m_objLine103 = new clsPrintLine103();
            m_objLine104 = new clsPrintLine104();
            m_objLine105 = new clsPrintLine105();
            //新生婴儿信息
            m_objLine106 = new clsPrintLine106();
            m_objLine107 = new clsPrintLine107(m_strBaby);
            m_objLine108 = new clsPrintLine108();
            m_objLine109 = new clsPrintLine109();
            m_objLine110 = new clsPrintLine110();
            //放射治疗，原发病，淋巴结转移情况，其他远处转移情况
            m_objLine111 = new clsPrintLine111();
            m_objLine112 = new clsPrintLine112();
            m_objLine113 = new clsPrintLine113();
            m_objLine114 = new clsPrintLine114();
            //化疗，药物化疗
            m_objLine115 = new clsPrintLine115();
            m_objLine116 = new clsPrintLine116();
            m_objLine117 = new clsPrintLine117(m_strChemotherapy);
            m_objLine118 = new clsPrintLine118();
            //费用
            m_objLine119 = new clsPrintLine119();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            //离院方式
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            //输血反应
            m_objLine124 = new clsPrintLine124();
            m_objLine125 = new clsPrintLine125();
            //健康体检
            m_objLine126 = new clsPrintLine126();
            //护理
            m_objLine127 = new clsPrintLine127();
            //保健医师
            m_objLine128 = new clsPrintLine128();
            //责任医师
            m_objLine129 = new clsPrintLine129();
            #endregion

            //根据提供的信息，先设置病历框架
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[]
	        {
		        //基本信息
		        m_objLine1,
		        m_objLine2,
                m_objLine3,
                m_objLine4,
                m_objLine5,
                //入出院信息
                m_objLine6,
                m_objLine7,
                //临床诊断
                m_objLine8,
                m_objLine9,
                m_objLine10,
                m_objLine11,
                m_objLine12,
                //医院感染诊断
                m_objLine13,
                //病理诊断
                m_objLine14,
                //细胞学诊断
                m_objLine15,
                //药物过敏史，血培养，乙肝表面抗原，丙型病毒
                m_objLine16,
                m_objLine17,
                m_objLine18,
                //各级医师
                m_objLine19,
                m_objLine20,
                m_objLine21,
                //手术数据
                m_objLine100,
                m_objLine101,
                m_objLine102,
                m_objLine103,
                m_objLine104,
                m_objLine105,
                //新生婴儿信息
                m_objLine106,
                m_objLine107,
                m_objLine108,
                m_objLine109,
                m_objLine110,
                //放射治疗，原发病，淋巴结转移情况，其他远处转移情况
                m_objLine111,
                m_objLine112,
                m_objLine113,
                m_objLine114,
                //化疗，药物化疗
                m_objLine115,
                m_objLine116,
                m_objLine117,
                m_objLine118,
                //费用
                m_objLine119,
                m_objLine120,
                m_objLine121,
                //离院方式
                m_objLine122,
                m_objLine123,
                //输血反应
                m_objLine124,
                m_objLine125,
                //健康体检
                m_objLine126,
                //护理
                m_objLine127,
                //保健医师
                m_objLine128,
                //责任医师
                m_objLine129,
	        });

            // The first print time is copied from m_objPrintInfo onto the context just created, so
            // this assignment must come after the context is constructed. Replacing
            // m_objPrintContext later would drop it.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;

            //是否存在记录
            bool blnExist = false;
            // A saved record counts as present only when the inpatient ID is not the empty string
            // and both m_objCollection and its m_objContent exist. Every later read of
            // m_objContent sits behind blnExist. The diagnosis, operation, baby and chemotherapy
            // arrays also get their own null and length checks before use.
            if (m_objPrintInfo.m_strInPatentID != "" && null != m_objCollection && null != m_objCollection.m_objContent)
            {
                blnExist = true;
            }

            // These two variables are reused section after section. Each section allocates a fresh
            // array before writing, so an array already handed to an earlier line is not
            // overwritten by the next section.
            object[] objValue = null, objRowValue = null;

            //基本信息
            objValue = new object[2];
            // The birthplace goes to slot 0 of the pair for m_objLine2. With a record and a null
            // birthplace the slot stays null; without a record it becomes an empty string.
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                    objValue[0] = m_objCollection.m_objContent.m_strBirthPlace;
            }
            else
            {
                objValue[0] = "";
            }
            // The patient block depends only on the inpatient ID, not on blnExist. With an ID,
            // m_objLine1, m_objLine3, m_objLine4 and m_objLine5 receive m_objCurrentPatient
            // itself, and m_objLine2 receives the birthplace and patient pair; without an ID all
            // five get null.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
                objValue[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = objValue;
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
            objValue = new object[4];
            // The admission line requires both an inpatient ID and m_dtmInPatientDate, but the
            // date it prints is m_dtmHISInPatientDate. That date prints blank when it equals
            // DateTime.MinValue or midnight 1900-01-01. Otherwise the format gives a four-digit
            // year, month, day and 24-hour hour, separated by runs of four, four and three spaces.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                    objValue[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                else
                    objValue[0] = "";
                // Admission section and ward names fall back to empty strings when null. Slot 3,
                // m_strChangeDept, is passed through as stored, null included.
                objValue[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objValue[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                objValue[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = objValue;
            objValue = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // The discharge date is read inside try/catch, so a getter that throws gives
                // midnight 1900-01-01 and the rest of the page is still filled.
                DateTime dtmOutHjalririaDate;
                try
                {
                    dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmOutHjalririaDate = DateTime.Parse("1900-1-1");
                }
                // Discharge date, section and ward print only when the discharge time is strictly
                // later than m_dtmHISInPatientDate. An equal or earlier time blanks all three
                // slots. The date uses the same spaced year, month, day and hour format as the
                // admission line.
                if (dtmOutHjalririaDate > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    objValue[0] = dtmOutHjalririaDate.ToString("yyyy    MM    dd   HH");
                    objValue[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objValue[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objValue[0] = "";
                    objValue[1] = "";
                    objValue[2] = "";
                }
                // The length-of-stay text in slot 3 is set whether or not the discharge time
                // passed the check above, with null turned into an empty string.
                objValue[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = objValue;

            // m_objLine8 holds the diagnosis, the doctor name and the admission condition. The
            // doctor name is printed only when both m_strDoctor and m_strDoctorName are non-null,
            // so a name stored without its code prints blank.
            objValue = new object[3];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strDiagnosis;
                if (m_objCollection.m_objContent.m_strDoctor == null || m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    objValue[1] = "";
                }
                else
                {
                    objValue[1] = m_objCollection.m_objContent.m_strDoctorName;
                }
                // The stored admission condition is taken as zero-based and printed one-based: "0"
                // prints 1 and "2" prints 3. Null, empty or non-numeric text prints blank.
                Int32 intCondictionWhenIn;
                if (Int32.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn))
                    objValue[2] = intCondictionWhenIn + 1;
                else
                    objValue[2] = "";
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = objValue;

            // m_objLine9 pairs a diagnosis taken from the diagnosis array with the formatted
            // m_strConfirmDiagnosisDate from the record content.
            objValue = new object[2];
            if (blnExist)
            {
                objValue[0] = "";
                // Slot 0 takes the diagnosis text of the first entry whose type is exactly "1".
                // The loop breaks there, so later entries of that type are ignored; with no match
                // the slot stays empty.
                if (null != m_objCollection.m_objDiagnosisArr && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objDiagnosisArr.Length; intRowIndex++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSISTYPE == "1")
                        {
                            objValue[0] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSIS;
                            break;
                        }
                    }
                }
                // The confirmation date text must parse, because DateTime.Parse is called without
                // a guard and any exception leaves this method. It prints blank when it parses to
                // DateTime.MinValue or when the stored text is exactly "1900-1-1 0:00:00".
                // Otherwise it prints year, month and day separated by four spaces, plus two
                // trailing spaces.
                if (DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
                    objValue[1] = DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                else
                    objValue[1] = "";
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
            }
            m_objLine9.m_ObjPrintLineInfo = objValue;
            //暂无数据
            m_objLine10.m_ObjPrintLineInfo = null;
            // m_objLine11 carries m_strMainDiagnosis, m_strMainConditionSeq and m_strICD_10OfMain
            // straight from the record, nulls included.
            objValue = new object[3];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strMainDiagnosis;
                objValue[1] = m_objCollection.m_objContent.m_strMainConditionSeq;
                objValue[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = objValue;

            // m_objLine12 gets one three-slot row (diagnosis, result, ICD-10) for every diagnosis
            // of type "3", in array order. If the array exists but has no type-"3" entry, the line
            // gets an empty array rather than null. Null is set only when there is no record or no
            // non-empty diagnosis array.
            if (blnExist && null != m_objCollection.m_objDiagnosisArr && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> lstValue = new List<object>();
                    for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objDiagnosisArr.Length; intRowIndex++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSISTYPE == "3")
                        {
                            objRowValue = new object[3];
                            objRowValue[0] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSIS;
                            objRowValue[1] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strRESULT;
                            objRowValue[2] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strICD10;
                            lstValue.Add(objRowValue);
                        }
                    }
                    // objValue now points at the array of rows built from the list. The next
                    // section allocates a new array before writing, so these rows stay as given to
                    // m_objLine12.
                    objValue = lstValue.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = objValue;
                }
            }
            else
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }

            // m_objLine13 takes the first diagnosis of type "2", copying its text, result and
            // ICD-10 code. With a record but no such entry, its three slots hold string.Empty.
            objValue = new object[3];
            if (blnExist)
            {
                objValue[0] = string.Empty;
                objValue[1] = string.Empty;
                objValue[2] = string.Empty;
                if (null != m_objCollection.m_objDiagnosisArr && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objDiagnosisArr.Length; intRowIndex++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSISTYPE == "2")
                        {
                            objValue[0] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strDIAGNOSIS;
                            objValue[1] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strRESULT;
                            objValue[2] = m_objCollection.m_objDiagnosisArr[intRowIndex].m_strICD10;
                            break;
                        }
                    }
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = objValue;

            // m_objLine14 and m_objLine15 each receive a one-slot array holding a single record
            // field, m_strPathologyDiagnosis and m_strScacheSource, passed through as stored.
            objValue = new object[1];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strPathologyDiagnosis;
            }
            else
            {
                objValue[0] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = objValue;

            objValue = new object[1];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strScacheSource;
            }
            else
            {
                objValue[0] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objValue;

            // m_strSensitive, m_strHbsAg, m_strHCV_Ab and m_strHIV_Ab are copied unchanged into
            // m_objLine16, so null or any stored text reaches the line as it is.
            objValue = new object[4];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strSensitive;
                objValue[1] = m_objCollection.m_objContent.m_strHbsAg;
                objValue[2] = m_objCollection.m_objContent.m_strHCV_Ab;
                objValue[3] = m_objCollection.m_objContent.m_strHIV_Ab;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = objValue;

            // m_objLine17 receives the four Accord fields and m_objLine18 receives the fifth
            // together with m_strSalveTimes and m_strSalveSuccess, all as stored; no codes are
            // translated here.
            objValue = new object[4];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strAccordWithOutHjalriria;
                objValue[1] = m_objCollection.m_objContent.m_strAccordInWithOut;
                objValue[2] = m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter;
                objValue[3] = m_objCollection.m_objContent.m_strAccordClinicWithPathology;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine17.m_ObjPrintLineInfo = objValue;

            objValue = new object[3];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strAccordRadiateWithPathology;
                objValue[1] = m_objCollection.m_objContent.m_strSalveTimes;
                objValue[2] = m_objCollection.m_objContent.m_strSalveSuccess;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = objValue;

            // Each physician slot prints the field ending in Name only when the matching code
            // field is neither null nor empty, so a name whose code is missing prints blank. The
            // four slots are checked independently: one missing code blanks only its own slot.
            objValue = new object[4];
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objValue[0] = "";
                }
                else
                {
                    objValue[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objValue[1] = "";
                }
                else
                {
                    objValue[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objValue[2] = "";
                }
                else
                {
                    objValue[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objValue[3] = "";
                }
                else
                {
                    objValue[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = objValue;

            // m_objLine20 applies the same rule, where the code field gates its Name field, to
            // four more roles, including the coder.
            objValue = new object[4];
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objValue[0] = "";
                }
                else
                {
                    objValue[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    objValue[1] = "";
                }
                else
                {
                    objValue[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objValue[2] = "";
                }
                else
                {
                    objValue[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objValue[3] = "";
                }
                else
                {
                    objValue[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = objValue;

            // m_objLine21 holds the quality grade, the QC doctor and nurse names, and the QC time.
            objValue = new object[4];
            if (blnExist)
            {
                // keyOut starts at -1, but TryParse overwrites it either way, and only a
                // successful parse reaches the page.
                Int32 keyOut = -1;
                // The quality grade is stored zero-based and printed one-based, e.g. "1" prints 2.
                // Text that does not parse prints blank instead of throwing, like the admission
                // condition above.
                if (Int32.TryParse(m_objCollection.m_objContent.m_strQuality, out keyOut))
                {
                    objValue[0] = keyOut + 1;
                }
                else
                {
                    objValue[0] = "";
                }

                // The QC doctor and nurse use the same rule as the physician lines: a null or
                // empty code blanks the name, whatever the name field holds.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objValue[1] = "";
                }
                else
                {
                    objValue[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objValue[2] = "";
                }
                else
                {
                    objValue[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The quality-control time follows the same rules as the confirmation date, except
                // that null or empty prints blank. Other text must parse, and the 1900 default is
                // matched only as "1900-1-1 0:00:00".
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                    objValue[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                else
                    objValue[3] = "";
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = objValue;

            // m_objLine102 receives one nine-slot row per operation, in array order. The slots are
            // ID, date, operation name, operator, two assistants, anaesthesia mode, m_strCutLevel
            // and anaesthetist. The line is null when there is no record or no operation.
            if (blnExist && m_objCollection.m_objOperationArr != null && m_objCollection.m_objOperationArr.Length > 0)
            {
                objValue = new object[m_objCollection.m_objOperationArr.Length];
                for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objOperationArr.Length; intRowIndex++)
                {
                    objRowValue = new object[9];
                    objRowValue[0] = m_objCollection.m_objOperationArr[intRowIndex].m_strOperationID;
                    // Each operation date is reformatted to yyyy-MM-dd through DateTime.Parse, so
                    // every row needs a parsable date text; the exception is not caught in this
                    // method.
                    objRowValue[1] = DateTime.Parse(m_objCollection.m_objOperationArr[intRowIndex].m_strOperationDate).ToString("yyyy-MM-dd");
                    objRowValue[2] = m_objCollection.m_objOperationArr[intRowIndex].m_strOperationName;
                    objRowValue[3] = m_objCollection.m_objOperationArr[intRowIndex].m_strOperatorName;
                    objRowValue[4] = m_objCollection.m_objOperationArr[intRowIndex].m_strAssistant1Name;
                    objRowValue[5] = m_objCollection.m_objOperationArr[intRowIndex].m_strAssistant2Name;
                    // The anaesthesia mode name is used only when both its ID and its name are
                    // non-null, matching the doctor rule on m_objLine8.
                    if (m_objCollection.m_objOperationArr[intRowIndex].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[intRowIndex].m_strAanaesthesiaModeName == null)
                    {
                        objRowValue[6] = "";
                    }
                    else
                    {
                        objRowValue[6] = m_objCollection.m_objOperationArr[intRowIndex].m_strAanaesthesiaModeName;
                    }
                    objRowValue[7] = m_objCollection.m_objOperationArr[intRowIndex].m_strCutLevel;
                    objRowValue[8] = m_objCollection.m_objOperationArr[intRowIndex].m_strAnaesthetistName;

                    // After the row is filled, any slot still null, for example a missing
                    // assistant name, becomes an empty string, so operation rows reaching
                    // m_objLine102 carry no nulls.
                    for (int intIndex = 0; intIndex < 9; intIndex++)
                    {
                        if (objRowValue[intIndex] == null)
                        {
                            objRowValue[intIndex] = "";
                        }
                    }
                    objValue[intRowIndex] = objRowValue;
                }

                m_objLine102.m_ObjPrintLineInfo = objValue;
            }
            else
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }

            // m_objLine109 gets one eighteen-slot row per baby, or null when there is no record or
            // no baby entry. Flag fields become "√" only when the stored text is exactly "True" or
            // "1". Any other text, such as "true", "False", "0" or null, prints blank.
            if (blnExist && m_objCollection.m_objBabyArr != null && m_objCollection.m_objBabyArr.Length > 0)
            {
                objValue = new object[m_objCollection.m_objBabyArr.Length];
                for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objBabyArr.Length; intRowIndex++)
                {
                    objRowValue = new object[18];
                    objRowValue[0] = m_objCollection.m_objBabyArr[intRowIndex].m_strSeqID;
                    // Male and female are separate flags tested independently, so a row can show
                    // both marks or neither.
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strMale == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strMale == "1")
                    {
                        objRowValue[1] = "√";
                    }
                    else
                    {
                        objRowValue[1] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strFemale == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strFemale == "1")
                    {
                        objRowValue[2] = "√";
                    }
                    else
                    {
                        objRowValue[2] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strLiveBorn == "1")
                    {
                        objRowValue[3] = "√";
                    }
                    else
                    {
                        objRowValue[3] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strDieBorn == "1")
                    {
                        objRowValue[4] = "√";
                    }
                    else
                    {
                        objRowValue[4] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strDieNotBorn == "1")
                    {
                        objRowValue[5] = "√";
                    }
                    else
                    {
                        objRowValue[5] = "";
                    }
                    // Unlike operation rows, the text slots of baby rows, such as weight here and
                    // the infection fields below, keep nulls because there is no pass replacing
                    // them.
                    objRowValue[6] = m_objCollection.m_objBabyArr[intRowIndex].m_strWeight;
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strDie == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strDie == "1")
                    {
                        objRowValue[7] = "√";
                    }
                    else
                    {
                        objRowValue[7] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strChangeDepartment == "1")
                    {
                        objRowValue[8] = "√";
                    }
                    else
                    {
                        objRowValue[8] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strOutHjalriria == "1")
                    {
                        objRowValue[9] = "√";
                    }
                    else
                    {
                        objRowValue[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strNaturalCondiction == "1")
                    {
                        objRowValue[10] = "√";
                    }
                    else
                    {
                        objRowValue[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strSuffocate1 == "1")
                    {
                        objRowValue[11] = "√";
                    }
                    else
                    {
                        objRowValue[11] = "";
                    }
                    if (m_objCollection.m_objBabyArr[intRowIndex].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[intRowIndex].m_strSuffocate2 == "1")
                    {
                        objRowValue[12] = "√";
                    }
                    else
                    {
                        objRowValue[12] = "";
                    }
                    // Slots 13 to 17 copy m_strInfectionTimes, m_strInfectionName, m_strICD10,
                    // m_strSalveTimes and m_strSalveSuccessTimes as stored.
                    objRowValue[13] = m_objCollection.m_objBabyArr[intRowIndex].m_strInfectionTimes;
                    objRowValue[14] = m_objCollection.m_objBabyArr[intRowIndex].m_strInfectionName;
                    objRowValue[15] = m_objCollection.m_objBabyArr[intRowIndex].m_strICD10;
                    objRowValue[16] = m_objCollection.m_objBabyArr[intRowIndex].m_strSalveTimes;
                    objRowValue[17] = m_objCollection.m_objBabyArr[intRowIndex].m_strSalveSuccessTimes;

                    objValue[intRowIndex] = objRowValue;
                }

                m_objLine109.m_ObjPrintLineInfo = objValue;
            }
            else
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }

            // m_objLine111 gets m_strRTModeSeq and m_strRTRuleSeq as stored plus four check marks
            // from the RT flags, using the same "True" or "1" rule as the baby rows.
            objValue = new object[6];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                objValue[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    objValue[2] = "√";
                }
                else
                {
                    objValue[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objValue[3] = "√";
                }
                else
                {
                    objValue[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objValue[4] = "√";
                }
                else
                {
                    objValue[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objValue[5] = "√";
                }
                else
                {
                    objValue[5] = "";
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
                objValue[5] = "";
            }
            m_objLine111.m_ObjPrintLineInfo = objValue;

            // m_objLine112 gets sequence, Gy, times and days as stored; slot 4 is a single string
            // holding both the begin and the end date.
            objValue = new object[5];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objValue[1] = m_objCollection.m_objContent.m_strOriginalDiseaseGy;
                objValue[2] = m_objCollection.m_objContent.m_strOriginalDiseaseTimes;
                objValue[3] = m_objCollection.m_objContent.m_strOriginalDiseaseDays;
                // A begin date stored exactly as "1900-01-01 00:00:00" becomes 17 spaces. Any
                // other begin text must parse and is formatted as "yy   MM   dd     ", which is
                // 2+3+2+3+2+5 = 17 characters, so the end date starts at the same column either
                // way.
                if (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00")
                {
                    objValue[4] = "                 ";
                }
                else
                {
                    objValue[4] = DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                }
                // The end date is appended as "yy   MM   dd   " (2+3+2+3+2+3 = 15 characters), or
                // nothing for the 1900 text. When both dates hold that text, the slot is 17 spaces
                // rather than empty.
                objValue[4] += (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : (DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   ")));
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
            }
            m_objLine112.m_ObjPrintLineInfo = objValue;

            // m_objLine113 repeats the m_objLine112 layout for the lymph fields, including the
            // 17-character begin-date field and the appended end date.
            objValue = new object[5];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strLymphSeq;
                objValue[1] = m_objCollection.m_objContent.m_strLymphGy;
                objValue[2] = m_objCollection.m_objContent.m_strLymphTimes;
                objValue[3] = m_objCollection.m_objContent.m_strLymphDays;
                if (m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00")
                {
                    objValue[4] = "                 ";
                }
                else
                {
                    objValue[4] = DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                }
                objValue[4] += (m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : (DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   ")));
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
            }
            m_objLine113.m_ObjPrintLineInfo = objValue;

            // m_objLine114 has no sequence slot, so the combined begin and end date string goes to
            // slot 3 instead of slot 4.
            objValue = new object[4];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strMetastasisGy;
                objValue[1] = m_objCollection.m_objContent.m_strMetastasisTimes;
                objValue[2] = m_objCollection.m_objContent.m_strMetastasisDays;
                if (m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00")
                {
                    objValue[3] = "                 ";
                }
                else
                {
                    objValue[3] = DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                }
                objValue[3] += (m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : (DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   ")));
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine114.m_ObjPrintLineInfo = objValue;

            // m_objLine115 gets m_strChemotherapyModeSeq as stored plus four check marks, and
            // m_objLine116 carries four more chemotherapy flags, all under the "True" or "1" rule.
            objValue = new object[5];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    objValue[1] = "√";
                }
                else
                {
                    objValue[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                {
                    objValue[2] = "√";
                }
                else
                {
                    objValue[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    objValue[3] = "√";
                }
                else
                {
                    objValue[3] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    objValue[4] = "√";
                }
                else
                {
                    objValue[4] = "";
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
            }
            m_objLine115.m_ObjPrintLineInfo = objValue;

            objValue = new object[4];
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    objValue[0] = "√";
                }
                else
                {
                    objValue[0] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objValue[1] = "√";
                }
                else
                {
                    objValue[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                {
                    objValue[2] = "√";
                }
                else
                {
                    objValue[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    objValue[3] = "√";
                }
                else
                {
                    objValue[3] = "";
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
            }
            m_objLine116.m_ObjPrintLineInfo = objValue;
            // m_objLine118 gets one four-slot row per chemotherapy entry: the date as yyyy-MM-dd,
            // the medicine name, m_strPeriod and a result code. The line is null when there is no
            // record or no entry.
            if (blnExist && m_objCollection.m_objChemotherapyArr != null && m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {
                    objValue = new object[m_objCollection.m_objChemotherapyArr.Length];
                    for (int intRowIndex = 0; intRowIndex < m_objCollection.m_objChemotherapyArr.Length; intRowIndex++)
                    {
                        objRowValue = new object[4];
                        // The chemotherapy date goes through DateTime.Parse without a guard, so
                        // each entry needs a parsable date text.
                        objRowValue[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[intRowIndex].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                        objRowValue[1] = m_objCollection.m_objChemotherapyArr[intRowIndex].m_strMedicineName;
                        objRowValue[2] = m_objCollection.m_objChemotherapyArr[intRowIndex].m_strPeriod;
                        // The result code comes from the first set flag in the order CR, PR, MR,
                        // S, P, NA, mapped to "3" through "8". For example, a row with both CR and
                        // PR set gets "3". If no flag is set, slot 3 stays null, since these rows
                        // get no null-clearing pass.
                        if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_CR == "1")
                        {
                            objRowValue[3] = "3";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_PR == "1")
                        {
                            objRowValue[3] = "4";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_MR == "1")
                        {
                            objRowValue[3] = "5";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_S == "1")
                        {
                            objRowValue[3] = "6";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_P == "1")
                        {
                            objRowValue[3] = "7";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[intRowIndex].m_strField_NA == "1")
                        {
                            objRowValue[3] = "8";
                        }
                        objValue[intRowIndex] = objRowValue;
                    }
                    m_objLine118.m_ObjPrintLineInfo = objValue;
                }
            }
            else
            {
                m_objLine118.m_ObjPrintLineInfo = null;
            }

            // m_objLine119, m_objLine120 and m_objLine121 receive the amount strings exactly as
            // stored, with 6, 7 and 7 slots. No number formatting or totals are computed here.
            objValue = new object[6];
            if (blnExist)
            {

                objValue[0] = m_objCollection.m_objContent.m_strTotalAmt;
                objValue[1] = m_objCollection.m_objContent.m_strBedAmt;
                objValue[2] = m_objCollection.m_objContent.m_strNurseAmt;
                objValue[3] = m_objCollection.m_objContent.m_strWMAmt;
                objValue[4] = m_objCollection.m_objContent.m_strCMFinishedAmt;
                objValue[5] = m_objCollection.m_objContent.m_strCMSemiFinishedAmt;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
                objValue[5] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = objValue;

            objValue = new object[7];
            if (blnExist)
            {

                objValue[0] = m_objCollection.m_objContent.m_strRadiationAmt;
                objValue[1] = m_objCollection.m_objContent.m_strAssayAmt;
                objValue[2] = m_objCollection.m_objContent.m_strO2Amt;
                objValue[3] = m_objCollection.m_objContent.m_strBloodAmt;
                objValue[4] = m_objCollection.m_objContent.m_strTreatmentAmt;
                objValue[5] = m_objCollection.m_objContent.m_strOperationAmt;
                objValue[6] = m_objCollection.m_objContent.m_strDeliveryChildAmt;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
                objValue[5] = "";
                objValue[6] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = objValue;

            objValue = new object[7];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strCheckAmt;
                objValue[1] = m_objCollection.m_objContent.m_strAnaethesiaAmt;
                objValue[2] = m_objCollection.m_objContent.m_strBabyAmt;
                objValue[3] = m_objCollection.m_objContent.m_strAccompanyAmt;
                objValue[4] = m_objCollection.m_objContent.m_strOtherAmt1;
                objValue[5] = m_objCollection.m_objContent.m_strOtherAmt2;
                objValue[6] = m_objCollection.m_objContent.m_strOtherAmt3;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
                objValue[5] = "";
                objValue[6] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objValue;

            // Unlike the check-mark flags, m_strCorpseCheck and m_strFirstCase print a digit code:
            // "1" when the text is "True" or "1", otherwise "2", including null. Only a missing
            // record leaves these slots blank.
            objValue = new object[2];
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objValue[0] = "1";
                }
                else
                {
                    objValue[0] = "2";
                }
                if (m_objCollection.m_objContent.m_strFirstCase == "True" || m_objCollection.m_objContent.m_strFirstCase == "1")
                {
                    objValue[1] = "1";
                }
                else
                {
                    objValue[1] = "2";
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objValue;

            // m_objLine123 uses the same "1" or "2" code for m_strFollow and m_strModelCase, with
            // the follow-up period between them.
            objValue = new object[3];
            if (blnExist)
            {
                if (m_objCollection.m_objContent.m_strFollow == "True" || m_objCollection.m_objContent.m_strFollow == "1")
                {
                    objValue[0] = "1";
                }
                else
                {
                    objValue[0] = "2";
                }
                // Week, month and year are joined with five spaces between each. C# string
                // concatenation treats null parts as empty, so with all three null the slot is ten
                // spaces, not null.
                objValue[1] = m_objCollection.m_objContent.m_strFollow_Week + "     " + m_objCollection.m_objContent.m_strFollow_Month + "     " + m_objCollection.m_objContent.m_strFollow_Year;
                if (m_objCollection.m_objContent.m_strModelCase == "True" || m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    objValue[2] = "1";
                }
                else
                {
                    objValue[2] = "2";
                }
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objValue;

            // m_objLine124 receives m_strBloodType, m_strBloodRh and m_strBloodTransActoin
            // unchanged.
            objValue = new object[3];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strBloodType;
                objValue[1] = m_objCollection.m_objContent.m_strBloodRh;
                objValue[2] = m_objCollection.m_objContent.m_strBloodTransActoin;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = objValue;

            // m_objLine125 receives the five blood amount fields, from m_strRBC to
            // m_strOtherBlood, as stored.
            objValue = new object[5];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strRBC;
                objValue[1] = m_objCollection.m_objContent.m_strPLT;
                objValue[2] = m_objCollection.m_objContent.m_strPlasm;
                objValue[3] = m_objCollection.m_objContent.m_strWholeBlood;
                objValue[4] = m_objCollection.m_objContent.m_strOtherBlood;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objValue;

            // m_objLine126 receives the two consultation fields, m_strTOPLevel and the three
            // nurse-level fields as stored.
            objValue = new object[6];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strConsultation;
                objValue[1] = m_objCollection.m_objContent.m_strLongDistanctConsultation;
                objValue[2] = m_objCollection.m_objContent.m_strTOPLevel;
                objValue[3] = m_objCollection.m_objContent.m_strNurseLevelI;
                objValue[4] = m_objCollection.m_objContent.m_strNurseLevelII;
                objValue[5] = m_objCollection.m_objContent.m_strNurseLevelIII;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
                objValue[2] = "";
                objValue[3] = "";
                objValue[4] = "";
                objValue[5] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = objValue;

            // m_objLine127 receives m_strICU and m_strSpecialNurse as stored; with no record, both
            // slots are empty strings.
            objValue = new object[2];
            if (blnExist)
            {
                objValue[0] = m_objCollection.m_objContent.m_strICU;
                objValue[1] = m_objCollection.m_objContent.m_strSpecialNurse;
            }
            else
            {
                objValue[0] = "";
                objValue[1] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = objValue;
        }
    }
}
