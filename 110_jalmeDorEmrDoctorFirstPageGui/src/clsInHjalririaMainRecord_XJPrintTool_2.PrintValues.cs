/*
 * Collects the patient, admission, diagnosis, signature, operation, fee and blood data and hands
 * it to the print lines of the inpatient front-page form. m_mthSetPrintValue creates a new object
 * for each print line and registers all of them in one clsPrintContext. It then reads
 * m_objCurrentPatient, m_objPrintInfo and m_objCollection and gives each line an object array, or
 * an array of row arrays for the grids, through m_ObjPrintLineInfo. Identity rows depend only on
 * the patient, admission and discharge rows on the print info, and most other rows on one flag
 * that needs all sources present. When a source is missing, slots are filled with empty strings,
 * and the grid rows get null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 新病案首页打印类
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_2:infPrintRecord
    {
        #region 本函数为设置打印数据
        
        /// <summary>
        /// Replaces every print-line field with a new instance on each call, so data set on the
        /// previous instances is not carried over. m_objPrintInfo is read with no null check for
        /// the first print time and the inpatient ID, so it must be set before this runs.
        /// m_objCurrentPatient and m_objCollection may be null; they then produce blank rows
        /// instead of an exception. m_strOperation must already hold its value, because it is
        /// passed to the m_objLine101 constructor.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //初始化病历信息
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
            // m_objLine101 is the only line built with a constructor argument. Because strings are
            // immutable, a later reassignment of m_strOperation is not seen through this argument
            // unless the line is rebuilt by calling this method again.
            m_objLine101 = new clsPrintLine101(m_strOperation);
            m_objLine102 = new clsPrintLine102();
            m_objLine119 = new clsPrintLine119();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine124 = new clsPrintLine124();
            m_objLine125 = new clsPrintLine125();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();

            m_objPrintContext = new clsPrintContext(new clsPrintLineBase [] {
                m_objLine1, m_objLine2, m_objLine3, m_objLine4, m_objLine5,m_objLine5A,m_objLine5B,m_objLine6,m_objLine7,
                m_objLine8, m_objLine9, m_objLine10, m_objLine1111,m_objLine3333,m_objLine1222,m_objLine11, m_objLine12, m_objLine13, m_objLine14, m_objLine15,
                m_objLine16,m_objLine17,m_objLine18,m_objLine19,
                m_objLine20,m_objLine21,m_objLine100,m_objLine101,m_objLine102,
                m_objLine119, m_objLine120, m_objLine121, m_objLine122, m_objLine123,
                m_objLine124, m_objLine125, 
                //添加死亡、传染病名称
                m_objLine128, m_objLine129
                });
            // The first print time is copied into the context right after the context is
            // constructed. The context is created fresh on each call, so this value always matches
            // the current m_objPrintInfo.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;

            //判断是否填写病人基本信息
            bool blnFillPatientInfo = false;
            // The flag is true only when the inpatient ID differs from the empty string and the
            // patient, the collection and its content object all exist. Every block that reads
            // m_objCollection.m_objContent tests this flag first, so content fields are never
            // dereferenced when the collection is absent. Rows 2 to 5 test only the patient, and
            // the admission and discharge rows test the print info instead.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objCurrentPatient != null && m_objCollection != null && m_objCollection.m_objContent != null)
            {
                blnFillPatientInfo = true;
            }

            //用于暂存数组，为病案首页提供数据
            object[] arrtmp = null;
            // arrtmp is assigned a new array before each row is built, so no two lines share one
            // array instance. arrPatientRight holds one row of a multi-row grid while its cells
            // are filled, and the finished row is then stored in arrtmp.
            object[] arrPatientRight = null;

            //1
            m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;

            //2 民族 国籍 职业 婚姻
            arrtmp = new object[4];
            if (m_objCurrentPatient != null)
            {
                arrtmp[0] = m_objCurrentPatient.m_strRACE_VCHR;
                arrtmp[1] = m_objCurrentPatient.m_strNATIONALITY_VCHR;
                arrtmp[2] = m_objCurrentPatient.m_strOCCUPATION_VCHR;
                arrtmp[3] = m_objCurrentPatient.m_strMARRIED_CHR;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine2.m_ObjPrintLineInfo = arrtmp;

            //3 籍贯 身份证号
            arrtmp = new object[2];
            if (m_objCurrentPatient != null)
            {
                arrtmp[0] = m_objCurrentPatient.m_strBIRTHPLACE_VCHR;
                arrtmp[1] = m_objCurrentPatient.m_strIDCARD_CHR;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
            }

            m_objLine3.m_ObjPrintLineInfo = arrtmp;

            //4 单位名称 + 地址 单位电话 邮政编码
            arrtmp = new object[3];
            if (m_objCurrentPatient != null)
            {
                // The employer name and office address are joined into one slot with no separator.
                // In C#, a null operand of string + counts as empty, so if one part is missing the
                // other prints alone. For example, "X" and "Y" give "XY".
                arrtmp[0] = m_objCurrentPatient.m_strEMPLOYER_VCHR + m_objCurrentPatient.m_strOFFICEADDRESS_VCHR;
                arrtmp[1] = m_objCurrentPatient.m_strOFFICEPHONE_VCHR;
                arrtmp[2] = m_objCurrentPatient.m_strOFFICEPC_VCHR;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
            }
            m_objLine4.m_ObjPrintLineInfo = arrtmp;

            //5 现住址 + 电话 邮政编码
            arrtmp = new object[3];
            if (m_objCurrentPatient != null)
            {
                arrtmp[0] = m_objCurrentPatient.m_strRESIDENCEPLACE_VCHR;
                arrtmp[1] = m_objCurrentPatient.m_strHOMEPHONE_VCHR;
                arrtmp[2] = m_objCurrentPatient.m_strHOMEPC_CHR;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
            }
            m_objLine5.m_ObjPrintLineInfo = arrtmp;

            //6 *联系人姓名 * 关系 * 地址 * 电话
            arrtmp = new object[4];
            // The contact person fields are read from the patient but are gated on the full fill
            // flag, not on the patient alone. They stay blank when the collection, its content or
            // the inpatient ID is missing, even if a patient is loaded.
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCurrentPatient.m_strCONTACTPERSONFIRSTNAME_VCHR;
                arrtmp[1] = m_objCurrentPatient.m_strPATIENTRELATION_VCHR;
                arrtmp[2] = m_objCurrentPatient.m_strCONTACTPERSONADDRESS_VCHR;
                arrtmp[3] = m_objCurrentPatient.m_strCONTACTPERSONPHONE_VCHR;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine5A.m_ObjPrintLineInfo = arrtmp;

            //入院信息
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strCondictionWhenIn;
                arrtmp[1] = m_objCollection.m_objContent.m_strRuYuanTuJing;
                arrtmp[2] = m_objCollection.m_objContent.m_strWaiYaunFenvelioLiao;
                // The confirmed-diagnosis date is stored as text and parsed again here.
                // DateTime.Parse throws on null or unreadable text, and that exception leaves the
                // method before the remaining lines are filled. A value such as "2021-05-03
                // 10:00:00" prints as 2021年05月03日.
                arrtmp[3] = DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy年MM月dd日");
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine5B.m_ObjPrintLineInfo = arrtmp;

            //入院情况新添内容
            arrtmp = new object[4];
            // The admission columns need a non-empty inpatient ID and an m_dtmInPatientDate other
            // than DateTime.MinValue. Otherwise all four slots are blank. The gate checks
            // m_dtmInPatientDate, but the printed time comes from m_dtmHISInPatientDate, so the
            // two dates are tested separately.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                //出生当天的HIS时间为1900-01-01
                if ((m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue)
                     && (m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900,1,1)))
                {
                    // 入院时间
                    arrtmp[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy  MM    dd   HH");
                }
                else
                {
                    // Reached when the HIS admission date is DateTime.MinValue or exactly
                    // 1900-01-01 00:00:00. Only the time slot is blanked; the section, ward and
                    // stay-days slots are still filled, and each of them turns null into an empty
                    // string.
                    arrtmp[0] = "";
                }

                // 入院科别
                arrtmp[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                // 入院病区
                arrtmp[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                // 住院天数
                arrtmp[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = arrtmp;

            //出院情况新添内容
            arrtmp = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // The discharge date is read inside try/catch. If reading the property throws,
                // 1900-01-01 is used in its place and goes through the same comparison as a real
                // value.
                DateTime dtmOutHjalriria;
                try
                {
                    dtmOutHjalriria = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmOutHjalriria = DateTime.Parse("1900-1-1");
                }
                // The discharge columns print only when the discharge date is strictly later than
                // the HIS admission date. For example, admission at 2020-03-01 08:00 and discharge
                // at 2020-03-10 09:15 prints "2020  03    10   09", with the spaces of the format
                // string kept as literal gaps. A discharge date equal to or before admission
                // blanks slots 0 to 2.
                if (dtmOutHjalriria > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    arrtmp[0] = dtmOutHjalriria.ToString("yyyy  MM    dd   HH");
                    arrtmp[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    arrtmp[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    arrtmp[0] = "";
                    arrtmp[1] = "";
                    arrtmp[2] = "";
                }
                // The department-change text is copied whatever the date comparison gives and
                // without null replacement. Slot 3 can therefore hold null even though the slots
                // around it hold strings.
                arrtmp[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = arrtmp;

            //13
            arrtmp = new object[8];
            if (blnFillPatientInfo)
            {

                //添加中医主病名
                arrtmp[0] = m_objCollection.m_objContent.m_strDiagnosis;
                arrtmp[3] = m_objCollection.m_objContent.m_strDiagnosiszhong;

                arrtmp[5] = m_objCollection.m_objContent.m_strChuYuanFangShi;
                arrtmp[6] = m_objCollection.m_objContent.m_strFenvelioLiaoLeiBie;
                arrtmp[7] = m_objCollection.m_objContent.m_strZhongYaoFenvelioJi;

                // The doctor name is printed only when both the doctor code and the doctor name
                // are non-null. Only null is tested, so an empty-string code still lets the name
                // through.
                if (m_objCollection.m_objContent.m_strDoctor == null || m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    arrtmp[1] = "";
                }
                else
                {
                    arrtmp[1] = m_objCollection.m_objContent.m_strDoctorName;
                }

                int num = 0;
                if (int.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out num))
                {
                    arrtmp[2] = num + 1;
                }
                else
                {
                    arrtmp[2] = string.Empty;
                }

                arrtmp[4] = string.Empty;
                // Slot 4 scans every diagnosis for type "4". The loop never stops early, so with
                // several matches the last one in array order wins. The slot stays empty when
                // nothing matches or the list is null or empty.
                if (m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "4")
                        {
                            arrtmp[4] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        }

                    }
                }
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
                arrtmp[5] = "";
                arrtmp[6] = "";
                arrtmp[7] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = arrtmp;

            //14
            arrtmp = new object[2];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strZYRYZD;
                arrtmp[1] = m_objCollection.m_objContent.m_strXYRYZD;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
            }
            m_objLine9.m_ObjPrintLineInfo = arrtmp;

            //15 空
            m_objLine10.m_ObjPrintLineInfo = null;


            //16 主要病名,病情code,ICD10编码
            arrtmp = new object[3];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strMainDiagnosis;
                arrtmp[1] = m_objCollection.m_objContent.m_strMainConditionSeq;
                arrtmp[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = arrtmp;
            //添加主病中医主病名
            arrtmp = new object[3];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strMainDiagnosisZhong;
                arrtmp[1] = m_objCollection.m_objContent.m_strMainConditionSeqZhong;
                arrtmp[2] = m_objCollection.m_objContent.m_strICD_10OfMainZhong;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
            }
            m_objLine1111.m_ObjPrintLineInfo = arrtmp;
            //添加主证
            arrtmp = new object[3];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strZhuZheng;
                arrtmp[1] = m_objCollection.m_objContent.m_strZhuZhengSeq;
                arrtmp[2] = m_objCollection.m_objContent.m_strZhuZhengICD;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
            }
            m_objLine3333.m_ObjPrintLineInfo = arrtmp;


            //17 其他诊断
            if (blnFillPatientInfo && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> arrList = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            arrtmp = new object[3];
                            arrtmp[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            arrtmp[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            arrtmp[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            arrList.Add(arrtmp);
                        }

                    }
                    arrtmp = arrList.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = arrtmp; ;
                }
            }
            else
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }

            //中医病名
            if (blnFillPatientInfo && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> arrList = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "5")
                        {
                            arrtmp = new object[3];
                            arrtmp[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            arrtmp[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            arrtmp[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            arrList.Add(arrtmp);
                        }

                    }
                    arrtmp = arrList.ToArray();
                    m_objLine1222.m_ObjPrintLineInfo = arrtmp;
                }
            }
            else
            {
                m_objLine1222.m_ObjPrintLineInfo = null;
            }

            //18
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                //报告人
                arrtmp[0] = m_objCollection.m_objContent.m_strGRMC;
                arrtmp[1] = m_objCollection.m_objContent.m_strGRMC10;
                //卡号
                arrtmp[2] = m_objCollection.m_objContent.m_strBFZMC;
                arrtmp[3] = m_objCollection.m_objContent.m_strBFZMC10;

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = arrtmp;

            //19 病理诊断
            arrtmp = new object[2];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strPathologyDiagnosis;

                //病理号
                arrtmp[1] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                arrtmp[0] = "";

                arrtmp[1] = "";
            }

            m_objLine14.m_ObjPrintLineInfo = arrtmp;

            //20 死因
            arrtmp = new object[2];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strScacheSource;
                arrtmp[1] = m_objCollection.m_objContent.m_strZDSS10;

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
            }

            m_objLine15.m_ObjPrintLineInfo = arrtmp;

            //21
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strSensitive;
                //将30,31项的内容换为31， 32项
                arrtmp[1] = m_objCollection.m_objContent.m_strHbsAg;
                arrtmp[2] = m_objCollection.m_objContent.m_strHCV_Ab;
                arrtmp[3] = m_objCollection.m_objContent.m_strHIV_Ab;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = arrtmp;



            arrtmp = new object[7];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strAccordWithOutHjalriria;
                arrtmp[1] = m_objCollection.m_objContent.m_strAccordInWithOut;
                arrtmp[2] = m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter;
                arrtmp[3] = m_objCollection.m_objContent.m_strAccordClinicWithPathology;

                //添加中医主病名
                arrtmp[4] = m_objCollection.m_objContent.m_strAccordInWithOutZhong;
                arrtmp[5] = m_objCollection.m_objContent.m_strAccordWithOutHjalririaZhong;


                arrtmp[6] = m_objCollection.m_objContent.m_strAccordRadiateWithPathology;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";

                //添加中医主病名
                arrtmp[4] = "";
                arrtmp[5] = "";

                arrtmp[6] = "";
            }

            m_objLine17.m_ObjPrintLineInfo = arrtmp;

            arrtmp = new object[6];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strSalveTimes;
                arrtmp[1] = m_objCollection.m_objContent.m_strSalveSuccess;
                arrtmp[2] = m_objCollection.m_objContent.m_strFangFa;

                //34
                arrtmp[3] = m_objCollection.m_objContent.m_strWeiZhong;
                arrtmp[4] = m_objCollection.m_objContent.m_strJiZheng;
                arrtmp[5] = m_objCollection.m_objContent.m_strYiNan;

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
                arrtmp[5] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = arrtmp;

            //主管...
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                // Each signature slot prints the staff name only when its code field is neither
                // null nor empty. The name field itself is not checked, so a valid code with a
                // null name gives a null slot. For example, an m_strDirectorDt of "" blanks slot 0
                // even if m_strDirectorDtName holds text.
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    arrtmp[0] = "";
                }
                else
                {
                    arrtmp[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    arrtmp[1] = "";

                }
                else
                {
                    arrtmp[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    arrtmp[2] = "";
                }
                else
                {
                    arrtmp[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {

                    arrtmp[3] = "";
                }
                else
                {
                    arrtmp[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = arrtmp;

            //医师，……
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    arrtmp[0] = "";

                }
                else
                {
                    arrtmp[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    arrtmp[1] = "";
                }
                else
                {
                    arrtmp[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    arrtmp[2] = "";
                }
                else
                {
                    arrtmp[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    arrtmp[3] = "";
                }
                else
                {
                    arrtmp[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = arrtmp;

            //病案…… 质控医师 空 （yyyy mm dd格式）
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                // Slot 0 copies the Quality field as stored. Slots 1 and 2 follow the rule where a
                // code gates its name, applied to the QC doctor and the QC nurse.
                arrtmp[0] = m_objCollection.m_objContent.m_strQuality;
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {

                    arrtmp[1] = "";
                }
                else
                {
                    arrtmp[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    arrtmp[2] = "";

                }
                else
                {
                    arrtmp[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The QC time is parsed before the string comparison runs, so null or unreadable
                // text throws here. A parsed DateTime.MinValue, or the exact text "1900-1-1
                // 0:00:00", leaves the date blank. Any other value prints with literal gaps; for
                // example, "2021-6-8 10:00:00" prints "2021    06    08  ".
                if (DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    arrtmp[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    arrtmp[3] = "";
                }
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = arrtmp;

            #region 手术记录病人信息二维数组
            // The operation grid gets one nine-column row per operation, in array order. The
            // columns are ID, date, name, operator, first and second assistant, anaesthesia mode,
            // cut level and anaesthetist.
            if (blnFillPatientInfo && m_objCollection.m_objOperationArr != null && m_objCollection.m_objOperationArr.Length > 0)
            {
                arrtmp = new object[m_objCollection.m_objOperationArr.Length];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    arrPatientRight = new object[9];

                    arrPatientRight[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // The stored operation date is parsed and rewritten as yyyy-MM-dd; for
                    // example, "2020-03-05 14:00:00" becomes "2020-03-05". Null or unreadable text
                    // throws out of the method.
                    arrPatientRight[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    arrPatientRight[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    arrPatientRight[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    arrPatientRight[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    arrPatientRight[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;

                    // The anaesthesia mode name is shown only when both its ID and its name are
                    // non-null. Otherwise the cell is an empty string.
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        arrPatientRight[6] = "";
                    }
                    else
                    {
                        arrPatientRight[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }
                    arrPatientRight[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                    arrPatientRight[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;


                    for (int j = 0; j < 9; j++)
                    {
                        if (arrPatientRight[j] == null)
                        {
                            arrPatientRight[j] = "";
                        }
                    }


                    arrtmp[i] = arrPatientRight;
                }
                m_objLine102.m_ObjPrintLineInfo = arrtmp;
            }
            else
            {
                // A cleared flag, a null operation list or an empty one leaves the grid null
                // rather than an empty array.
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            #endregion


            #region 分娩记录病人信息二维数组
            if (blnFillPatientInfo && m_objCollection.m_objBabyArr != null && m_objCollection.m_objBabyArr.Length > 0)
            {
                arrtmp = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    arrPatientRight = new object[18];
                    arrPatientRight[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    //婴儿性别
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    {
                        arrPatientRight[1] = "√";
                    }
                    else
                    {
                        arrPatientRight[1] = "";
                    }

                    //婴儿性别
                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    {
                        arrPatientRight[2] = "√";
                    }
                    else
                    {
                        arrPatientRight[2] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    {
                        arrPatientRight[3] = "√";
                    }
                    else
                    {
                        arrPatientRight[3] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    {
                        arrPatientRight[4] = "√";
                    }
                    else
                    {
                        arrPatientRight[4] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    {
                        arrPatientRight[5] = "√";
                    }
                    else
                    {
                        arrPatientRight[5] = "";
                    }
                    arrPatientRight[6] = m_objCollection.m_objBabyArr[i].m_strWeight;

                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    {
                        arrPatientRight[7] = "√";
                    }
                    else
                    {
                        arrPatientRight[7] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    {
                        arrPatientRight[8] = "√";
                    }
                    else
                    {
                        arrPatientRight[8] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    {
                        arrPatientRight[9] = "√";
                    }
                    else
                    {
                        arrPatientRight[9] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    {
                        arrPatientRight[10] = "√";
                    }
                    else
                    {
                        arrPatientRight[10] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    {
                        arrPatientRight[11] = "√";
                    }
                    else
                    {
                        arrPatientRight[11] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    {
                        arrPatientRight[12] = "√";
                    }
                    else
                    {
                        arrPatientRight[12] = "";
                    }
                    arrPatientRight[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    arrPatientRight[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    arrPatientRight[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    arrPatientRight[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    arrPatientRight[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;

                    arrtmp[i] = arrPatientRight;
                }
            }
            #endregion

            // 放疗情况
            arrtmp = new object[6];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                arrtmp[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    arrtmp[2] = "√";
                }
                else
                {
                    arrtmp[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    arrtmp[3] = "√";
                }
                else
                {
                    arrtmp[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    arrtmp[4] = "√";
                }
                else
                {
                    arrtmp[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    arrtmp[5] = "√";
                }
                else
                {
                    arrtmp[5] = "";
                }

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
                arrtmp[5] = "";
            }

            //原发灶推量计划
            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {

                arrtmp[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                arrtmp[1] = m_objCollection.m_objContent.m_strOriginalDiseaseGy;
                arrtmp[2] = m_objCollection.m_objContent.m_strOriginalDiseaseTimes;
                arrtmp[3] = m_objCollection.m_objContent.m_strOriginalDiseaseDays;
                string strDate;
                if (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate != "1900-01-01 00:00:00")
                {
                    strDate = DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    strDate = "                 ";
                }
                arrtmp[4] = strDate + (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }
            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strLymphSeq;
                arrtmp[1] = m_objCollection.m_objContent.m_strLymphGy;
                arrtmp[2] = m_objCollection.m_objContent.m_strLymphTimes;
                arrtmp[3] = m_objCollection.m_objContent.m_strLymphDays;
                string strDate;
                if (m_objCollection.m_objContent.m_strLymphBeginDate != "1900-01-01 00:00:00")
                {
                    strDate = DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    strDate = "                 ";
                }
                arrtmp[4] = strDate + (m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strMetastasisGy;
                arrtmp[1] = m_objCollection.m_objContent.m_strMetastasisTimes;
                arrtmp[2] = m_objCollection.m_objContent.m_strMetastasisDays;
                string strDate;
                if (m_objCollection.m_objContent.m_strMetastasisBeginDate != "1900-01-01 00:00:00")
                {
                    strDate = DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    strDate = "                 ";
                }
                arrtmp[3] = strDate + (m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            //化疗情况
            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    arrtmp[1] = "√";
                }
                else
                {
                    arrtmp[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                {
                    arrtmp[2] = "√";
                }
                else
                {
                    arrtmp[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    arrtmp[3] = "√";
                }
                else
                {
                    arrtmp[3] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    arrtmp[4] = "√";
                }
                else
                {
                    arrtmp[4] = "";
                }

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }

            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    arrtmp[0] = "√";
                }
                else
                {
                    arrtmp[0] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    arrtmp[1] = "√";
                }
                else
                {
                    arrtmp[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                {
                    arrtmp[2] = "√";
                }
                else
                {
                    arrtmp[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    arrtmp[3] = "√";
                }
                else
                {
                    arrtmp[3] = "";
                }
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }
            #region 化疗记录单
            if (blnFillPatientInfo && m_objCollection.m_objChemotherapyArr != null && m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {
                    arrtmp = new object[m_objCollection.m_objChemotherapyArr.Length];
                    for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                    {
                        arrPatientRight = new object[4];
                        //日期
                        arrPatientRight[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd"); ;
                        //药物名称
                        arrPatientRight[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                        //周期数
                        arrPatientRight[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                        //疗效评定code
                        if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                        {
                            arrPatientRight[3] = "3";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                        {
                            arrPatientRight[3] = "4";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                        {
                            arrPatientRight[3] = "5";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                        {
                            arrPatientRight[3] = "6";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                        {
                            arrPatientRight[3] = "7";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                        {
                            arrPatientRight[3] = "8";
                        }
                        arrtmp[i] = arrPatientRight;
                    }
                }
            }
            #endregion
            //费用情况
            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strTotalAmt;
                arrtmp[1] = m_objCollection.m_objContent.m_strBedAmt;
                arrtmp[2] = m_objCollection.m_objContent.m_strNurseAmt;
                arrtmp[3] = m_objCollection.m_objContent.m_strWMAmt;
                arrtmp[4] = m_objCollection.m_objContent.m_strCMFinishedAmt;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = arrtmp;

            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strCMSemiFinishedAmt;
                arrtmp[1] = m_objCollection.m_objContent.m_strRadiationAmt;
                arrtmp[2] = m_objCollection.m_objContent.m_strAssayAmt;
                arrtmp[3] = m_objCollection.m_objContent.m_strO2Amt;
                arrtmp[4] = m_objCollection.m_objContent.m_strBloodAmt;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = arrtmp;

            arrtmp = new object[9];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strTreatmentAmt;
                arrtmp[1] = m_objCollection.m_objContent.m_strCUREAMT;
                arrtmp[2] = m_objCollection.m_objContent.m_strOperationAmt;
                arrtmp[3] = m_objCollection.m_objContent.m_strDeliveryChildAmt;
                arrtmp[4] = m_objCollection.m_objContent.m_strCheckAmt;
                arrtmp[5] = m_objCollection.m_objContent.m_strAnaethesiaAmt;
                arrtmp[6] = m_objCollection.m_objContent.m_strBabyAmt;
                arrtmp[7] = m_objCollection.m_objContent.m_strAccompanyAmt;
                arrtmp[8] = m_objCollection.m_objContent.m_strOtherAmt1;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
                arrtmp[5] = "";
                arrtmp[6] = "";
                arrtmp[7] = "";
                arrtmp[8] = "";
            }

            m_objLine121.m_ObjPrintLineInfo = arrtmp;

            //病理检查
            arrtmp = new object[3];
            if (blnFillPatientInfo)
            {
                // The CorpseCheck flag counts as set when its text is "True" or "1", and is turned
                // into the code "1". Any other value, including null or "False", gives "2". Slots
                // 1 and 2 copy the SiWang and SiWangTime fields unchanged.
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    arrtmp[0] = "1";
                }
                else
                {
                    arrtmp[0] = "2";
                }
                arrtmp[1] = m_objCollection.m_objContent.m_strSiWang;
                arrtmp[2] = m_objCollection.m_objContent.m_strSiWangTime;

            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = arrtmp;

            //其他
            arrtmp = new object[9];
            if (blnFillPatientInfo)
            {
                // The Follow and ModelCase flags use the same mapping: "True" or "1" becomes "1",
                // and anything else becomes "2". Case matters, so "true" in lower case maps to
                // "2".
                if (m_objCollection.m_objContent.m_strFollow == "True" || m_objCollection.m_objContent.m_strFollow == "1")
                {
                    arrtmp[0] = "1";
                }
                else
                {
                    arrtmp[0] = "2";
                }
                // The follow-up week, month and year are joined with semicolons. A null part adds
                // nothing, but its separator stays. For example, a week of "2" with null month and
                // year prints "2;;".
                arrtmp[1] = m_objCollection.m_objContent.m_strFollow_Week + ";" + m_objCollection.m_objContent.m_strFollow_Month + ";" + m_objCollection.m_objContent.m_strFollow_Year;
                if (m_objCollection.m_objContent.m_strModelCase == "True" || m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    arrtmp[2] = "1";
                }
                else
                {
                    arrtmp[2] = "2";
                }
                //科研病例 病例分型
                arrtmp[3] = m_objCollection.m_objContent.m_strKYBL;
                // Slots 3 to 8 copy six content fields unchanged, ending with the first-case field
                // in slot 8.
                arrtmp[4] = m_objCollection.m_objContent.m_strShouShu;
                arrtmp[5] = m_objCollection.m_objContent.m_strZiLiao;
                arrtmp[6] = m_objCollection.m_objContent.m_strJianCha;
                arrtmp[7] = m_objCollection.m_objContent.m_strZDuan;
                //首次病例
                arrtmp[8] = m_objCollection.m_objContent.m_strFirstCase;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
                arrtmp[5] = "";
                arrtmp[6] = "";
                arrtmp[7] = "";
                arrtmp[8] = "";
            }

            m_objLine123.m_ObjPrintLineInfo = arrtmp;

            //输血
            arrtmp = new object[4];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strBloodType;
                arrtmp[1] = m_objCollection.m_objContent.m_strBloodRh;
                arrtmp[2] = m_objCollection.m_objContent.m_strBloodTransActoin;
                arrtmp[3] = m_objCollection.m_objContent.m_strShuYe;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
            }

            m_objLine124.m_ObjPrintLineInfo = arrtmp;

            arrtmp = new object[5];
            if (blnFillPatientInfo)
            {
                arrtmp[0] = m_objCollection.m_objContent.m_strRBC;
                arrtmp[1] = m_objCollection.m_objContent.m_strPLT;
                arrtmp[2] = m_objCollection.m_objContent.m_strPlasm;
                arrtmp[3] = m_objCollection.m_objContent.m_strWholeBlood;
                arrtmp[4] = m_objCollection.m_objContent.m_strOtherBlood;
            }
            else
            {
                arrtmp[0] = "";
                arrtmp[1] = "";
                arrtmp[2] = "";
                arrtmp[3] = "";
                arrtmp[4] = "";
            }

            m_objLine125.m_ObjPrintLineInfo = arrtmp;


        }
        #endregion
    }
}
