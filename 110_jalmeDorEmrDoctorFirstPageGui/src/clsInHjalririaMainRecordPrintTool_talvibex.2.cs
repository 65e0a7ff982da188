/*
 * Fills every print line of the first-page record printout with the values it needs. The method
 * recreates the print-line objects and registers them with a new clsPrintContext. It then sets
 * each line's m_ObjPrintLineInfo, usually an object array filled by position. Values come from
 * m_objPrintInfo (patient, admission and discharge details), m_objCurrentPatient, and
 * m_objCollection (the stored record content, its XML twins in m_objMain, and its diagnosis,
 * operation and ICU arrays). A single draft flag decides whether collection values can be read.
 * When it is false, most lines get placeholder arrays of "", "-" or a single space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 设置打印模板和数据
        /// <summary>
        /// 设置打印模板和数据
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Every call replaces all line objects with new instances, so data assigned during an
            // earlier call is not carried over. These constructions have to run before the context
            // is created below, because its array captures whichever objects the fields hold at
            // that moment.
            m_objLine1 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine1(); //自定义病案首页打印行。
            m_objLine130 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine130(); //自定义病案首页打印行。
            m_objLine2 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine2(); //自定义病案首页打印行。
            m_objLine131 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine131(); //自定义病案首页打印行。
            m_objLine132 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine132(); //自定义病案首页打印行。
            m_objLine4 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine4(); //自定义病案首页打印行。
            m_objLine3 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine3(); //自定义病案首页打印行。
            m_objLine5 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine5(); //自定义病案首页打印行。
            m_objLine133 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine133(); //自定义病案首页打印行。
            m_objLine6 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine6(); //自定义病案首页打印行。
            m_objLine7 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine7(); //自定义病案首页打印行。
            m_objLine8 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine8(); //自定义病案首页打印行。
            m_objLine10 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine10(); //自定义病案首页打印行。
            m_objLine11 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine11(); //自定义病案首页打印行。
            m_objLine12 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine12(); //自定义病案首页打印行。
            m_objLine13 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine13(); //自定义病案首页打印行。
            m_objLine15 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine15(); //自定义病案首页打印行。
            m_objLine14 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine14(); //自定义病案首页打印行。
            m_objLine16 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine16(); //自定义病案首页打印行。
            m_objLine124 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine124(); //自定义病案首页打印行。
            m_objLine17 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine17(); //自定义病案首页打印行。
            m_objLine19 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine19(); //自定义病案首页打印行。
            m_objLine20 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine20(); //自定义病案首页打印行。
            m_objLine21 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine21(); //自定义病案首页打印行。
            // m_objLine100, m_objLine128, m_objLine135 and m_objLine138 are created and registered
            // like the other lines, but no statement in this method assigns them
            // m_ObjPrintLineInfo. Anything they print therefore does not come from the assignments
            // below.
            m_objLine100 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine100(); //自定义病案首页打印行。
            // m_objLine101 is the only line built with a constructor argument. It receives
            // m_strOperation here, and this method never assigns it m_ObjPrintLineInfo afterwards.
            m_objLine101 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine101(m_strOperation); //自定义病案首页打印行。
            m_objLine102 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine102(); //自定义病案首页打印行。
            m_objLine102a = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine102a(); //自定义病案首页打印行。
            m_objLine102b = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine102b(); //自定义病案首页打印行。
            m_objLine134 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine134(); //自定义病案首页打印行。
            m_objLine134a = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine134a(); //自定义病案首页打印行。
            m_objLine135 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine135(); //自定义病案首页打印行。
            m_objLine136 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine136(); //自定义病案首页打印行。
            m_objLine137 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine137(); //自定义病案首页打印行。
            m_objLine103 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine103(); //自定义病案首页打印行。
            m_objLine104 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine104(); //自定义病案首页打印行。
            m_objLine105 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine105(); //自定义病案首页打印行。
            m_objLine119 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine119(); //自定义病案首页打印行。
            m_objLine139 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine139(); //自定义病案首页打印行。
            m_objLine120 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine120(); //自定义病案首页打印行。
            m_objLine121 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine121(); //自定义病案首页打印行。
            m_objLine122 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine122(); //自定义病案首页打印行。
            m_objLine123 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine123(); //自定义病案首页打印行。
            m_objLine125 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine125(); //自定义病案首页打印行。
            m_objLine126 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine126(); //自定义病案首页打印行。
            m_objLine127 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine127(); //自定义病案首页打印行。
            m_objLine140 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine140(); //自定义病案首页打印行。
            m_objLine141 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine141(); //自定义病案首页打印行。
            m_objLine142 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine142(); //自定义病案首页打印行。
            m_objLine143 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine143(); //自定义病案首页打印行。
            m_objLine144 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine144(); //自定义病案首页打印行。
            m_objLine145 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine145(); //自定义病案首页打印行。
            m_objLine146 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine146(); //自定义病案首页打印行。
            m_objLine147 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine147(); //自定义病案首页打印行。
            m_objLine148 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine148(); //自定义病案首页打印行。
            m_objLine128 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine128(); //自定义病案首页打印行。
            m_objLine129 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine129(); //自定义病案首页打印行。
            m_objLine150 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine150(); //自定义病案首页打印行。
            m_objLine151 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine151(); //自定义病案首页打印行。
            m_objLine152 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine152(); //自定义病案首页打印行。
            m_objLine153 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine153(); //自定义病案首页打印行。
            m_objLine154 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine154(); //自定义病案首页打印行。
            m_objLine155 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine155(); //自定义病案首页打印行。
            m_objLine156 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine156(); //自定义病案首页打印行。
            m_objLine157 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine157(); //自定义病案首页打印行。
            m_objLine158 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine158(); //自定义病案首页打印行。
            m_objLine159 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine159(); //自定义病案首页打印行。
            // m_objLine138 is built last and also closes the array passed to clsPrintContext just
            // below. The array's order differs from the construction order here: m_objLine13, for
            // example, is created before m_objLine15 but placed after m_objLine124. The fields and
            // the array refer to the same line objects, so data assigned to the fields after the
            // context exists reaches the lines the context holds.
            m_objLine138 = new clsInHjalririaMainRecordPrintTool_talvibex.clsPrintLine138(); //自定义病案首页打印行。
            //设置打印模板内容。
            m_objPrintContext = new clsPrintContext(
                                                                        new clsPrintLineBase[] 
                                                                        {
                                                                        m_objLine1,m_objLine130,
                                                                        m_objLine2,
                                                                        m_objLine131,
                                                                        m_objLine132,
                                                                        m_objLine4,
                                                                        m_objLine3,
                                                                        m_objLine5,
                                                                        m_objLine133,
                                                                        m_objLine6,
                                                                        m_objLine7,
                                                                        m_objLine8,
                                                                        m_objLine10,
                                                                        m_objLine11,
                                                                        m_objLine12,
                                                                        m_objLine15,
                                                                        m_objLine14,
                                                                        m_objLine16,
                                                                        m_objLine124,
                                                                        m_objLine13,
                                                                        m_objLine17,
                                                                        m_objLine19,
                                                                        m_objLine20,m_objLine21,
                                                                        m_objLine100,m_objLine102,m_objLine102a,m_objLine101,m_objLine102b,m_objLine134a,
                                                                        m_objLine134,
                                                                        m_objLine135,m_objLine136,m_objLine137,
                                                                        m_objLine103,
                                                                        m_objLine104,
                                                                        m_objLine105, 
                                                                        m_objLine119,m_objLine139,m_objLine120,m_objLine121,m_objLine122,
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
                                                                         m_objLine147,
                                                                         m_objLine148,m_objLine128,m_objLine129,
                                                                         m_objLine150,
                                                                         m_objLine151,m_objLine152,m_objLine153,m_objLine154,
                                                                         m_objLine155,m_objLine156,m_objLine157,m_objLine158,
                                                                         m_objLine159,
                                                                         m_objLine138
                                                                        });
            // The context takes its first print time from m_objPrintInfo. This statement and the
            // draft test read m_objPrintInfo without a null check, so it has to be set before the
            // method runs.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;
            // blnIsDraftData gates almost every block below. When it is false, the lines receive
            // placeholder arrays and no member of m_objCollection is read.
            bool blnIsDraftData;      //当前数据是否是草稿数据。

            //判断当前数据是否是草稿数据。
            blnIsDraftData = false;
            // The flag becomes true only when the inpatient ID differs from the empty string and
            // both m_objCollection and its m_objContent exist. A null ID also passes the first
            // test, since null != "" is true. m_objMain and the collection's arrays are not part
            // of this test, even though the draft branches below read m_objMain for the rich-text
            // fields.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objCollection != null && m_objCollection.m_objContent != null)
            {
                blnIsDraftData = true;
            }

            // objContent is a scratch variable, but each block allocates a new array before
            // filling it, so every line gets an array of its own. Writing into an array already
            // handed to a line would change that line's data too.
            object[] objContent = null;
            object[] objContent2 = null;
            // This first array has two slots for m_objLine2: the birth place in slot 0, filled
            // next, and the patient object in slot 1, filled in the block after.
            objContent = new object[2];

            if (blnIsDraftData)
            {
                // With draft data and a null birth place, slot 0 stays null rather than becoming
                // "", unlike the no-draft case below.
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                    objContent[0] = m_objCollection.m_objContent.m_strBirthPlace;
            }
            else
            {
                objContent[0] = "";
            }

            // The patient header lines depend only on the inpatient ID, not on the draft flag.
            // They show m_objCurrentPatient even when no record content is loaded. m_objLine2 is
            // the exception: it receives the two-slot array built above, with the patient placed
            // in slot 1.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;//姓名
                objContent[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = objContent;
                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;//证件号码3
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;//卡号
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;//医疗卡诚信编码
                m_objLine131.m_ObjPrintLineInfo = m_objCurrentPatient;//医疗卡诚信编码
                m_objLine132.m_ObjPrintLineInfo = m_objCurrentPatient;//医疗卡诚信编码

            }
            else
            {
                // Without an inpatient ID these lines get null rather than an array of blanks,
                // which is the placeholder most later lines use.
                m_objLine1.m_ObjPrintLineInfo = null;//姓名
                m_objLine2.m_ObjPrintLineInfo = null;//姓名职业   
                m_objLine3.m_ObjPrintLineInfo = null;//证件号码
                m_objLine4.m_ObjPrintLineInfo = null;//卡号
                m_objLine5.m_ObjPrintLineInfo = null;//医疗卡诚信编码
                m_objLine131.m_ObjPrintLineInfo = null;//医疗卡诚信编码
                m_objLine132.m_ObjPrintLineInfo = null;//医疗卡诚信编码

            }
            // A fresh one-slot array is needed so that m_objLine2 keeps the two-slot array it was
            // given above.
            objContent = new object[1];

            if (blnIsDraftData && m_objCollection.m_objContent.m_strInHosWaySeq != "")
            {
                // The stored admission-route sequence is translated to the printed code: "0"
                // becomes "1", "1" becomes "2", "2" becomes "3" and "3" becomes "9". Any other
                // value, including null (which passes the != "" test), falls to the default and
                // prints "-". An empty value and the no-draft case also print "-".
                switch (m_objCollection.m_objContent.m_strInHosWaySeq)
                {
                    case "0":
                        objContent[0] = "1";
                        break;
                    case "1":
                        objContent[0] = "2";
                        break;
                    case "2":
                        objContent[0] = "3";
                        break;
                    case "3":
                        objContent[0] = "9";
                        break;
                    default:
                        objContent[0] = "-";
                        break;
                }
            }
            else
            {
                objContent[0] = "-";
            }
            m_objLine133.m_ObjPrintLineInfo = objContent;
            objContent = new object[2];
            if (blnIsDraftData && m_objCollection.m_objContent.m_strNewBornWeight != "")
            {
                if (m_objCollection.m_objContent.m_strNewBornWeight != "-")
                    objContent[0] = (Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight) * 1000).ToString();
                else
                    objContent[0] = "-";
                // The admission weight goes through decimal, then Convert.ToInt32, which rounds to
                // the nearest whole number with ties to even. Example: "1.8" gives 1800, and
                // "2.0005" gives 2000.5, which prints as 2000. Null or empty prints "", and "-"
                // prints "-".
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strNewBornInHosWeight))
                    objContent[1] = "";
                else if (m_objCollection.m_objContent.m_strNewBornInHosWeight != "-")
                    objContent[1] = Convert.ToInt32(Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight) * 1000).ToString();
                else
                    objContent[1] = "-";
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine130.m_ObjPrintLineInfo = objContent;
            objContent = new object[4];
            // m_objLine6 (admission) is filled only when there is an inpatient ID and
            // m_dtmInPatientDate is set. The date printed is m_dtmHISInPatientDate, not
            // m_dtmInPatientDate. It shows as four-digit year, month, day and hour separated by
            // runs of spaces, with minutes dropped. It stays blank when it is DateTime.MinValue or
            // the year-1900 value the code tests for.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != Convert.ToDateTime("1900-01-01"))
                {
                    objContent[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    objContent[0] = "";
                }
                // Null admission section and sick-room names become "". The transfer text in slot
                // 3 is copied as stored, so a null there stays null.
                objContent[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objContent[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                objContent[3] = m_objPrintInfo.m_strChangeDept;   //转科情况
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = objContent;
            objContent = new object[4];
            // m_objLine7 (discharge) uses the same entry test as m_objLine6. Without an inpatient
            // ID or an admission date, all four cells are blank.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime dtmOutTem;
                // If reading the discharge date throws, the code falls back to the year-1900
                // value, parsed with the current culture.
                try
                {
                    dtmOutTem = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmOutTem = DateTime.Parse("1900-1-1");
                }
                // The discharge date, section and room print only when the discharge date is
                // strictly later than the HIS admission date. An equal or earlier value blanks all
                // three, which is what happens when the year-1900 fallback meets a real admission
                // date. The date uses the same spaced year, month, day and hour format as
                // admission.
                if (dtmOutTem > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    objContent[0] = dtmOutTem.ToString("yyyy    MM    dd   HH");
                    objContent[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objContent[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objContent[0] = "";
                    objContent[1] = "";
                    objContent[2] = "";
                }
                // Hjalriria days print even when the discharge fields above are blank.
                objContent[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;

            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = objContent;

            //入院诊断
            objContent = new object[3];
            // Admission diagnosis. Slot 0 is the text that ctlRichTextBox.s_strGetRightText
            // returns for the content field paired with its XML twin in m_objMain. That
            // field-plus-XML pairing repeats for most free-text and fee cells below.
            if (blnIsDraftData)
            {
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                // The printed code is m_strMZICD10 from m_objMain; a null code prints "".
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                    objContent[1] = "";
                else
                    objContent[1] = m_objCollection.m_objMain.m_strMZICD10;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = objContent;
            // m_objLine10 always receives null in this method, whatever the draft flag says.
            m_objLine10.m_ObjPrintLineInfo = null;
            //出院诊断
            objContent = new object[5];
            // Main discharge diagnosis. The text is resolved through its XML twin. The in-state
            // sequence, ICD-10 code and condition sequence are copied into slots 1 to 3 exactly as
            // stored, nulls included.
            if (blnIsDraftData)
            {
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                objContent[1] = m_objCollection.m_objContent.m_strMainInStateSeq;
                objContent[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
                objContent[3] = m_objCollection.m_objContent.m_strMainConditionSeq;

            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }

            m_objLine11.m_ObjPrintLineInfo = objContent;
            //其他诊断
            if (!blnIsDraftData || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
               List<object> arri1 = new List<object>();
                for (int j = 0; j < 11; j++)
                {
                    objContent2 = new object[4];
                    objContent2[0] = " ";
                    objContent2[1] = " ";
                    objContent2[2] = " ";
                    objContent2[3] = " ";
                    arri1.Add(objContent2);
                }
                objContent = arri1.ToArray();
                m_objLine12.m_ObjPrintLineInfo = objContent;
                // m_objLine12 ends this branch holding null, which replaces the padded array
                // assigned on the line before.
                m_objLine12.m_ObjPrintLineInfo = null;
            }
            else
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> arri2 = new List<object>();
                    // Only entries whose m_strDIAGNOSISTYPE is "3" become rows. Each row has four
                    // cells: diagnosis, result, ICD-10 code and admission condition. All other
                    // types are skipped, so an array without any type "3" entry still ends up as
                    // eleven blank rows.
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            
                            objContent2 = new object[4];
                            objContent2[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objContent2[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objContent2[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            objContent2[3] = m_objCollection.m_objDiagnosisArr[i].m_strAdmissionCondition;
                            arri2.Add(objContent2);
                        }
                        
                    }
                    // The table always has at least eleven rows. With eleven or more matches, all
                    // of them are kept. Otherwise blank rows fill the gap, so 4 matches get 7
                    // padding rows for a total of 11, while 13 matches print as 13 rows with no
                    // padding.
                    if (arri2.Count >= 11)
                    {
                        objContent = arri2.ToArray();
                        m_objLine12.m_ObjPrintLineInfo = objContent;
                    }
                    else
                    {
                        // Padding rows hold a single space in each cell, not an empty string, the
                        // same as the rows in the no-data branch.
                        for (int i = arri2.Count; i < 11; i++)
                        {
                            objContent2 = new object[4];
                            objContent2[0] = " ";
                            objContent2[1] = " ";
                            objContent2[2] = " ";
                            objContent2[3] = " ";
                            arri2.Add(objContent2);
                        }
                        objContent = arri2.ToArray();
                        m_objLine12.m_ObjPrintLineInfo = objContent;
                    }
                }

            }

            //出院带药
            objContent = new object[1];
            // m_objLine13 gets m_strOutBlood as stored, or "-" when it is null or empty or when
            // there is no draft data.
            if (blnIsDraftData)
            {
                if (m_objCollection.m_objContent.m_strOutBlood == "" || m_objCollection.m_objContent.m_strOutBlood == null)
                {
                    objContent[0] = "-";
                }
                else
                {
                    objContent[0] = m_objCollection.m_objContent.m_strOutBlood;
                }
            }
            else
            {
                objContent[0] = "-";
            }
            m_objLine13.m_ObjPrintLineInfo = objContent;

            //病理诊断
            objContent = new object[6];
            // m_objLine14 holds two groups of three cells. Slots 0 to 2 are the pathology
            // diagnosis text, its ICD code and m_strBingLiHao. Slots 3 to 5 are the SWAXCHECK
            // text, its ICD code and its BLH value. Only the two texts go through
            // s_strGetRightText; the other four are copied as stored, so nulls reach the line.
            if (blnIsDraftData)
            {
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                objContent[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                objContent[2] = m_objCollection.m_objContent.m_strBingLiHao;
                objContent[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSWAXCHECK, m_objCollection.m_objMain.m_strSWAXCHECKXML);
                objContent[4] = m_objCollection.m_objContent.m_strSWAXCHECKICD;
                objContent[5] = m_objCollection.m_objContent.m_strSWAXCHECKBLH;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = objContent;
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine15 gets two rich-text cells, m_strScacheSource and m_strZDSS10, each
                // resolved together with its XML twin in m_objMain.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objContent;

            objContent = new object[2];
            if (blnIsDraftData)
            {
                // Slot 0 of m_objLine16 is the resolved m_strSensitive text. Slot 1 is the coded
                // value chosen below.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                // "True" or "1" prints "1", "False" or "0" prints "2", and any other value, null or empty
                // included, prints "-1". Without draft data the cell is empty rather than "-1".
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objContent[1] = "1";
                }
                else if (m_objCollection.m_objContent.m_strCorpseCheck == "False" || m_objCollection.m_objContent.m_strCorpseCheck == "0")
                {
                    objContent[1] = "2";
                }
                else
                {
                    objContent[1] = "-1";
                }
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = objContent;

            objContent = new object[4];
            if (blnIsDraftData)
            {
                // m_objLine17 slot 0 copies m_strCONSULTATIONYN as stored. Consultation and
                // long-distance consultation texts that are empty print "-" instead. The emptiness
                // checks call ToString on the stored values, so they compare the text itself.
                objContent[0] = m_objCollection.m_objContent.m_strCONSULTATIONYN;
                objContent[1] = m_objCollection.m_objContent.m_strConsultation;
                objContent[2] = m_objCollection.m_objContent.m_strLongDistanctConsultation;
                if (objContent[1].ToString() == "")
                {
                    objContent[1] = "-";
                }
                if (objContent[2].ToString() == "")
                {
                    objContent[2] = "-";
                }
                // m_strCOMMUNICABLEREPORT prints "√" only when it is exactly "1". Every other
                // value prints "-".
                if (m_objCollection.m_objContent.m_strCOMMUNICABLEREPORT.ToString() == "1")
                {
                    objContent[3] = "√";
                }
                else
                {
                    objContent[3] = "-";
                }
            }
            else
            {
                // Without draft data, slot 0 defaults to "2" rather than blank, and the other
                // three cells to "-".
                objContent[0] = "2";
                objContent[1] = "-";
                objContent[2] = "-";
                objContent[3] = "-";
            }
            m_objLine17.m_ObjPrintLineInfo = objContent;

            objContent = new object[4];
            if (blnIsDraftData)
            {
                // Each of the four signer cells on m_objLine19 prints the matching Name field only
                // when the code field (m_strDirectorDt, m_strSubDirectorDt, m_strDt,
                // m_strInHjalririaDt) is non-empty. The code itself is never printed, and a filled
                // code with a null name leaves the cell null.
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objContent[0] = "";
                }
                else
                {
                    objContent[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objContent[1] = "";
                }
                else
                {
                    objContent[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objContent[2] = "";
                }
                else
                {
                    objContent[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objContent[3] = "";
                }
                else
                {
                    objContent[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = objContent;

            objContent = new object[4];
            if (blnIsDraftData)
            {
                // m_objLine20 follows the same code-then-name rule for intern, coder and the
                // advanced-study field. The exception is slot 0, where m_strRespNurseName is both
                // the value tested and the value printed.
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    objContent[0] = "";
                }
                else
                {
                    objContent[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objContent[1] = "";
                }
                else
                {
                    objContent[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objContent[2] = "";
                }
                else
                {
                    objContent[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objContent[3] = "";
                }
                else
                {
                    objContent[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = objContent;

            objContent = new object[4];
            if (blnIsDraftData)
            {
                // The stored quality value is treated as zero-based and printed one higher, as an
                // int rather than a string. Example: "0" prints 1 and "2" prints 3. Negative
                // numbers, non-numeric text and null all print "".
                int p = -1;
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out p))
                {
                    if (p >= 0)
                    {
                        objContent[0] = p + 1;
                    }
                    else
                    {
                        objContent[0] = "";
                    }
                }
                else
                {
                    objContent[0] = "";
                }

                // The QC doctor and QC nurse cells use the same rule: the Name field prints only
                // when the matching code field is non-empty.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objContent[1] = "";
                }
                else
                {
                    objContent[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objContent[2] = "";
                }
                else
                {
                    objContent[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The QC time prints as year, month and day separated by spaces, with no time
                // part. It stays blank when it parses to DateTime.MinValue or equals the exact
                // text "1900-1-1 0:00:00". DateTime.Parse runs before that text comparison and
                // uses the current culture.
                if (DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    objContent[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    objContent[3] = "";
                }
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = objContent;


            //手术记录
            if (!blnIsDraftData || m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
            {
                m_objLine102.m_ObjPrintLineInfo = null;
                m_objLine102b.m_ObjPrintLineInfo = null;
            }
            else
            {
                #region 整理手术记录数组，区分出非微创手术和微创手术
                // A counting pass sizes the two arrays before filling. Type "1" or "" increments
                // intfeiweichuang; any other type, null included, increments intweichuang.
                // Example: types "1", "" and "2" give sizes 2 and 1. The index j is shared by both
                // fill loops and is reset to 0 before the second one.
                int intweichuang = 0;
                int intfeiweichuang = 0;
                int j = 0;
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    if (m_objCollection.m_objOperationArr[i].m_strOperationType == "1" || m_objCollection.m_objOperationArr[i].m_strOperationType == "")
                    {
                        intfeiweichuang++;
                    }
                    else
                    {
                        intweichuang++;
                    }
                }
                objContent = new object[intfeiweichuang];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    if (m_objCollection.m_objOperationArr[i].m_strOperationType == "1" || m_objCollection.m_objOperationArr[i].m_strOperationType == "")
                    {
                        // Each m_objLine102 row has 14 cells: ID, date, name, operator, two
                        // assistants, anaesthesia mode, cut level, anaesthetist, level code, ASA
                        // level, start time, end time and m_strINPUTANTIBIOTICS.
                        objContent2 = new object[14];
                        objContent2[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                        objContent2[1] = m_objCollection.m_objOperationArr[i].m_strOperationDate;
                        objContent2[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                        objContent2[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                        objContent2[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                        objContent2[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                        // The anaesthesia mode name prints only when both the mode ID and the mode
                        // name are non-null. Otherwise the cell is "".
                        if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                        {
                            objContent2[6] = "";
                        }
                        else
                        {
                            objContent2[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                        }
                        objContent2[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                        objContent2[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                        // The operation level text maps to its digit, from "一级手术" to "1" through
                        // "四级手术" to "4". Any other text leaves cell 9 null, which the blanking
                        // loop below turns into "".
                        switch (m_objCollection.m_objOperationArr[i].m_strOperationLevel)
                        {
                            case "一级手术":
                                objContent2[9] = "1";
                                break;
                            case "二级手术":
                                objContent2[9] = "2";
                                break;
                            case "三级手术":
                                objContent2[9] = "3";
                                break;
                            case "四级手术":
                                objContent2[9] = "4";
                                break;
                        }
                        objContent2[10] = m_objCollection.m_objOperationArr[i].m_strASALevel;
                        objContent2[11] = m_objCollection.m_objOperationArr[i].m_strSTARTDATE;      //增加手术开始时间
                        objContent2[12] = m_objCollection.m_objOperationArr[i].m_strENDDATE;        //增加手术结束时间
                        objContent2[13] = m_objCollection.m_objOperationArr[i].m_strINPUTANTIBIOTICS;
                        // Only cells 0 to 10 are blanked. Null start time, end time or antibiotic
                        // values in cells 11 to 13 therefore stay null.
                        for (int m = 0; m < 11; m++)
                        {
                            if (objContent2[m] == null)
                            {
                                objContent2[m] = "";
                            }
                        }
                        objContent[j] = objContent2;
                        j++;
                    }

                    // This runs on every pass of the loop, always with the same array, so after
                    // the last pass m_objLine102 holds the fully filled array.
                    m_objLine102.m_ObjPrintLineInfo = objContent;
                }
                objContent = new object[intweichuang];
                j = 0;
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    // Only operations of type "2" are copied into m_objLine102b.
                    if (m_objCollection.m_objOperationArr[i].m_strOperationType == "2")
                    {
                        // m_objLine102b rows have 11 cells, matching the first eleven of the
                        // m_objLine102 layout without times or antibiotics. The blanking loop
                        // therefore covers every cell of these rows.
                        objContent2 = new object[11];
                        objContent2[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                        objContent2[1] = m_objCollection.m_objOperationArr[i].m_strOperationDate;
                        objContent2[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                        objContent2[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                        objContent2[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                        objContent2[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                        if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                        {
                            objContent2[6] = "";
                        }
                        else
                        {
                            objContent2[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                        }
                        objContent2[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                        objContent2[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                        switch (m_objCollection.m_objOperationArr[i].m_strOperationLevel)
                        {
                            case "一级手术":
                                objContent2[9] = "1";
                                break;
                            case "二级手术":
                                objContent2[9] = "2";
                                break;
                            case "三级手术":
                                objContent2[9] = "3";
                                break;
                            case "四级手术":
                                objContent2[9] = "4";
                                break;
                        }
                        objContent2[10] = m_objCollection.m_objOperationArr[i].m_strASALevel;

                        for (int m = 0; m < 11; m++)
                        {
                            if (objContent2[m] == null)
                            {
                                objContent2[m] = "";
                            }
                        }
                        objContent[j] = objContent2;
                        j++;
                    }

                    // Like the first table, this assignment repeats on each pass with the same
                    // array that the loop fills.
                    m_objLine102b.m_ObjPrintLineInfo = objContent;
                }
                #endregion
            }

            //微创手术
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine102a takes m_strNNIS as stored. Without draft data it prints "-".
                objContent[0] = m_objCollection.m_objContent.m_strNNIS;
            }
            else
            {
                objContent[0] = "-";
            }
            m_objLine102a.m_ObjPrintLineInfo = objContent;

            //微创手术--CM组
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine134a takes m_strMinimallyinvasiveOperation as stored, or "-" without
                // draft data.
                objContent[0] = m_objCollection.m_objContent.m_strMinimallyinvasiveOperation;
            }
            else
            {
                objContent[0] = "-";
            }
            m_objLine134a.m_ObjPrintLineInfo = objContent;



            //离院方式
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine134 pairs the discharge-way sequence with the receiving hospital name,
                // both as stored. Both are blank without draft data.
                objContent[0] = m_objCollection.m_objContent.m_strOutWaySeq;
                objContent[1] = m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine134.m_ObjPrintLineInfo = objContent;

            //手术治疗目的31编码
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine136 gets the resolved m_strReasonIn31 text, or "" without draft data.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strReasonIn31, m_objCollection.m_objMain.m_strReasonIn31XML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine136.m_ObjPrintLineInfo = objContent;

            //病危病重与危急值抢救
            objContent = new object[5];
            if (blnIsDraftData)
            {
                // m_objLine103 copies five content fields as stored. Without draft data, cells 0,
                // 1 and 4 print "-", while cells 2 and 3 (m_strSalveTimes and m_strSalveSuccess)
                // print a single space.
                objContent[0] = m_objCollection.m_objContent.m_strCriticalillness;
                objContent[1] = m_objCollection.m_objContent.m_strDifficultcases;
                objContent[2] = m_objCollection.m_objContent.m_strSalveTimes;
                objContent[3] = m_objCollection.m_objContent.m_strSalveSuccess;
                objContent[4] = m_objCollection.m_objContent.m_strEmergencyoperation;
            }
            else
            {
                objContent[0] = "-";
                objContent[1] = "-";
                objContent[2] = " ";
                objContent[3] = " ";
                objContent[4] = "-";
            }
            m_objLine103.m_ObjPrintLineInfo = objContent;

            //非计划重返手术室
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine104 copies m_strReturnOperationroom and m_strRETURNSURGERY as stored.
                // Both print "-" without draft data.
                objContent[0] = m_objCollection.m_objContent.m_strReturnOperationroom;
                objContent[1] = m_objCollection.m_objContent.m_strRETURNSURGERY;
            }
            else
            {
                objContent[0] = "-";
                objContent[1] = "-";
            }
            m_objLine104.m_ObjPrintLineInfo = objContent;

            //按临床路径管理病例
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine105 copies m_strClinicalpathcase and m_strRadiotherapyandRadiotherapy,
                // defaulting both to "-".
                objContent[0] = m_objCollection.m_objContent.m_strClinicalpathcase;
                objContent[1] = m_objCollection.m_objContent.m_strRadiotherapyandRadiotherapy;
            }
            else
            {
                objContent[0] = "-";
                objContent[1] = "-";
            }
            m_objLine105.m_ObjPrintLineInfo = objContent;

            //入离院时间
            objContent = new object[6];
            // m_objLine137 takes day, hour and minute parts for admission (slots 0 to 2) and
            // discharge (slots 3 to 5) as stored strings. No arithmetic or validation happens
            // here.
            if (blnIsDraftData)
            {
                objContent[0] = m_objCollection.m_objContent.m_strInhosDay;
                objContent[1] = m_objCollection.m_objContent.m_strInhosHour;
                objContent[2] = m_objCollection.m_objContent.m_strInhosMin;
                objContent[3] = m_objCollection.m_objContent.m_strOuthosDay;
                objContent[4] = m_objCollection.m_objContent.m_strOuthosHour;
                objContent[5] = m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
            }
            m_objLine137.m_ObjPrintLineInfo = objContent;

            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine119 gets the total and self-paid amounts as resolved text. No sums are
                // computed in this method, so every fee cell prints whatever text is stored.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSelfamt, m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = objContent;

            //一般治疗操作费
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine139 gets three amounts, m_strNormalServamt, m_strNormalOpratamt and
                // m_strNurseAmt, each resolved through its XML twin.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalServamt, m_objCollection.m_objMain.m_strNormalServamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalOpratamt, m_objCollection.m_objMain.m_strNormalOpratamtXML);
                objContent[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, m_objCollection.m_objMain.m_strNurseAmtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }
            m_objLine139.m_ObjPrintLineInfo = objContent;

            // m_objLine120 receives a seven-slot array in which only slot 0 is filled, with the
            // m_strOtherAmt1 text. Slots 1 to 6 stay null in both branches.
            objContent = new object[7];
            if (blnIsDraftData)
            {
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, m_objCollection.m_objMain.m_strOtherAmt1XML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = objContent;

            //实验室诊断费
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine121 gets the three diagnostic amounts (binglizd, labzd, imagezd),
                // resolved in that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strbinglizdamt, m_objCollection.m_objMain.m_strbinglizdamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strlabzdamt, m_objCollection.m_objMain.m_strlabzdamtXML);
                objContent[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strimagezdamt, m_objCollection.m_objMain.m_strimagezdamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objContent;

            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine122 gets the single resolved m_strzdprojectamt value.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strzdprojectamt, m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objContent;

            //非手术治疗
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine123 gets m_strnonoprationamt and m_strwulizhiliaoamt, each resolved
                // through its XML twin.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strnonoprationamt, m_objCollection.m_objMain.m_strnonoprationamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strwulizhiliaoamt, m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objContent;

            //血型、Rh
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine124 gets the blood type text resolved through its XML twin and
                // m_strBloodRh as stored. Slot 2 of the three is not written in either branch.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                objContent[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = objContent;

            //手术、麻醉、手术操作费
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // From here on, the fee cells call s_strGetRightText through
                // ctlRichTextBox.clsXmlTool instead of ctlRichTextBox, with the same
                // field-plus-XML argument pairs.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationtreatamt, m_objCollection.m_objMain.m_strOperationtreatamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objContent[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objContent;

            //康复费
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine126 gets the single resolved m_strkangfuamt value.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangfuamt, m_objCollection.m_objMain.m_strkangfuamtXML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = objContent;

            //中医诊疗费
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine127 gets the single resolved m_strzhongyiamt value.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strzhongyiamt, m_objCollection.m_objMain.m_strzhongyiamtXML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = objContent;

            //西药费
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine140 gets m_strWMAmt and m_strkangjunyaoamt, resolved in that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangjunyaoamt, m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine140.m_ObjPrintLineInfo = objContent;

            //中成药费
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine141 gets m_strCMFinishedAmt and m_strCMSemiFinishedAmt, resolved in
                // that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = objContent;

            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine142 gets m_strBloodAmt, m_strbaidanbaiamt and m_strqiudanbaiamt,
                // resolved in that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strbaidanbaiamt, m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                objContent[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strqiudanbaiamt, m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = objContent;

            //血液和血液制品
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine143 gets m_strningxueyinziamt and m_strsellamt, resolved in that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strningxueyinziamt, m_objCollection.m_objMain.m_strningxueyinziamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strsellamt, m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine143.m_ObjPrintLineInfo = objContent;

            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine144 gets m_strOneCheckamt and m_strOneTreatamt, resolved in that order.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneCheckamt, m_objCollection.m_objMain.m_strOneCheckamtXML);
                objContent[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneTreatamt, m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = objContent;

            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine145 gets the single resolved m_strOneOperationamt value.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneOperationamt, m_objCollection.m_objMain.m_strOneOperationamtXML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine145.m_ObjPrintLineInfo = objContent;

            //费用-其他
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine146 gets the single resolved m_strOtherAmt2 value.
                objContent[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine146.m_ObjPrintLineInfo = objContent;

            //临床路径
            objContent = new object[2];
            if (blnIsDraftData)
            {
                // m_objLine147 copies the clinical pathway name and its ICD code as stored.
                objContent[0] = m_objCollection.m_objContent.m_strCPName;
                objContent[1] = m_objCollection.m_objContent.m_strCPICD;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine147.m_ObjPrintLineInfo = objContent;

            //临床路径(2013.05.03新添加的入组未入组信息)
            objContent = new object[1];
            if (blnIsDraftData)
            {
                // m_objLine148 copies m_strCPStatus as stored, or "" without draft data.
                objContent[0] = m_objCollection.m_objContent.m_strCPStatus;
            }
            else
            {
                objContent[0] = "";
            }
            m_objLine148.m_ObjPrintLineInfo = objContent;

            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine129 mixes sources. Slot 0 is the health record number from the content.
                // Slot 1 is the patient name from m_objPrintInfo, not from the collection. Slot 2
                // is the HIS inpatient ID, also from m_objPrintInfo.
                if (m_objCollection != null && m_objCollection.m_objContent != null)
                {
                    objContent[0] = m_objCollection.m_objContent.m_strHealthNum;//病案首页  健康档案号
                    objContent[1] = m_objPrintInfo.m_strPatientName;            //病案首页自定义打印信息表:姓名
                }
                else
                {
                    objContent[0] = "";
                    objContent[1] = "";
                }
                if (m_objPrintInfo != null)
                {
                    objContent[2] = m_objPrintInfo.m_strHISInPatientID;         //病案号
                }
                else
                {
                    objContent[2] = "";
                }

            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }

            m_objLine129.m_ObjPrintLineInfo = objContent;

            //病程记录时间
            objContent = new object[30];
            if (blnIsDraftData)
            {
                objContent[0] = m_objCollection.m_objContent.m_strHXJ_SYSJ;
                objContent[1] = m_objCollection.m_objContent.m_strMNDDG_SYSJ;
                objContent[2] = m_objCollection.m_objContent.m_strPICC_SYSJ;
                objContent[3] = m_objCollection.m_objContent.m_strXYTX_SYSJ;
                objContent[4] = m_objCollection.m_objContent.m_strQT_SYSJ;
                objContent[5] = m_objCollection.m_objContent.m_strHXJ_YWYG;
                objContent[6] = m_objCollection.m_objContent.m_strMNDDG_YWYG;
                objContent[7] = m_objCollection.m_objContent.m_strPICC_YWYG;
                objContent[8] = m_objCollection.m_objContent.m_strXYTX_YWYG;
                objContent[9] = m_objCollection.m_objContent.m_strQT_YWYG;
                objContent[10] = m_objCollection.m_objContent.m_strHXJ_GRBW;
                objContent[11] = m_objCollection.m_objContent.m_strMNDDG_GRBW;
                objContent[12] = m_objCollection.m_objContent.m_strPICC_GRBW;
                objContent[13] = m_objCollection.m_objContent.m_strXYTX_GRBW;
                objContent[14] = m_objCollection.m_objContent.m_strQT_GRBW;
                objContent[15] = m_objCollection.m_objContent.m_strHXJ_GRMC;
                objContent[16] = m_objCollection.m_objContent.m_strMNDDG_GRMC;
                objContent[17] = m_objCollection.m_objContent.m_strPICC_GRMC;
                objContent[18] = m_objCollection.m_objContent.m_strXYTX_GRMC;
                objContent[19] = m_objCollection.m_objContent.m_strQT_GRMC;
                objContent[20] = m_objCollection.m_objContent.m_strHXJ_BYT;
                objContent[21] = m_objCollection.m_objContent.m_strMNDDG_BYT;
                objContent[22] = m_objCollection.m_objContent.m_strPICC_BYT;
                objContent[23] = m_objCollection.m_objContent.m_strXYTX_BYT;
                objContent[24] = m_objCollection.m_objContent.m_strQT_BYT;
                objContent[25] = m_objCollection.m_objContent.m_strHXJ_SFSJ;
                objContent[26] = m_objCollection.m_objContent.m_strMNDDG_SFSJ;
                objContent[27] = m_objCollection.m_objContent.m_strPICC_SFSJ;
                objContent[28] = m_objCollection.m_objContent.m_strXYTX_SFSJ;
                objContent[29] = m_objCollection.m_objContent.m_strQT_SFSJ;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
                objContent[7] = "";
                objContent[8] = "";
                objContent[9] = "";
                objContent[10] = "";
                objContent[11] = "";
                objContent[12] = "";
                objContent[13] = "";
                objContent[14] = "";
                objContent[15] = "";
                objContent[16] = "";
                objContent[17] = "";
                objContent[18] = "";
                objContent[19] = "";
                objContent[20] = "";
                objContent[21] = "";
                objContent[22] = "";
                objContent[23] = "";
                objContent[24] = "";
                objContent[25] = "";
                objContent[26] = "";
                objContent[27] = "";
                objContent[28] = "";
                objContent[29] = "";
            }
            m_objLine150.m_ObjPrintLineInfo = objContent;

            //添加ICU
            if (blnIsDraftData)
            {
                // m_objLine151 always gets at least three slots. Example: two ICU records give an
                // array of 3 with the last slot null, while five records give an array of exactly
                // 5. A null ICU array, or no draft data, gives three null slots.
                if (m_objCollection.m_objICUArr != null)
                {
                    if (m_objCollection.m_objICUArr.Length > 3)
                    {
                        objContent = new object[m_objCollection.m_objICUArr.Length];
                    }
                    else
                    {
                        objContent = new object[3];
                    }

                    // The ICU records are stored as the objects themselves, not as arrays of
                    // cells. Each element must be a clsInHjalririaMainRecord_ICU for the foreach
                    // cast to succeed.
                    var i = 0;
                    foreach (clsInHjalririaMainRecord_ICU objItem in m_objCollection.m_objICUArr)
                    {
                        objContent[i] = objItem;
                        i++;
                    }
                }
                else
                {
                    objContent = new object[3];
                }
            }
            else
            {
                objContent = new object[3];
            }
            m_objLine151.m_ObjPrintLineInfo = objContent;

            //添加医师授权
            objContent = new object[7];
            if (blnIsDraftData)
            {
                // m_objLine152 copies seven content fields, m_strYYGR through m_strLHYY, in order
                // and as stored.
                objContent[0] = m_objCollection.m_objContent.m_strYYGR;
                objContent[1] = m_objCollection.m_objContent.m_strWSWBBSJ;
                objContent[2] = m_objCollection.m_objContent.m_strSYTSSYJKJYWSJ;
                objContent[3] = m_objCollection.m_objContent.m_strSYXZSYJKJYWSJ;
                objContent[4] = m_objCollection.m_objContent.m_strKJYWSY;
                objContent[5] = m_objCollection.m_objContent.m_strMD;
                objContent[6] = m_objCollection.m_objContent.m_strLHYY;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
            }
            m_objLine152.m_ObjPrintLineInfo = objContent;

            //添加死亡患者
            objContent = new object[9];
            if (blnIsDraftData)
            {
                // m_objLine153 copies nine content fields, from m_strSFYSSBFZ to m_strSHSLDXWL, as
                // stored.
                objContent[0] = m_objCollection.m_objContent.m_strSFYSSBFZ;
                objContent[1] = m_objCollection.m_objContent.m_strFSS;
                objContent[2] = m_objCollection.m_objContent.m_strSJMXS;
                objContent[3] = m_objCollection.m_objContent.m_strBXZ;
                objContent[4] = m_objCollection.m_objContent.m_strSHCXHXZ;
                objContent[5] = m_objCollection.m_objContent.m_strSSSKLK;
                objContent[6] = m_objCollection.m_objContent.m_strSHS;
                objContent[7] = m_objCollection.m_objContent.m_strHXSJ;
                objContent[8] = m_objCollection.m_objContent.m_strSHSLDXWL;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
                objContent[7] = "";
                objContent[8] = "";
            }
            m_objLine153.m_ObjPrintLineInfo = objContent;


            //野蛮服务
            objContent = new object[8];
            if (blnIsDraftData)
            {
                // m_objLine154 copies eight content fields, m_strMZBFZ through m_strYDFMCFCS, as
                // stored.
                objContent[0] = m_objCollection.m_objContent.m_strMZBFZ;
                objContent[1] = m_objCollection.m_objContent.m_strMZYQDXK;
                objContent[2] = m_objCollection.m_objContent.m_strMZYQDEXGR;
                objContent[3] = m_objCollection.m_objContent.m_strMZYQDMZYW;
                objContent[4] = m_objCollection.m_objContent.m_strMZYQDQT;
                objContent[5] = m_objCollection.m_objContent.m_strSSGCZYWYL;
                objContent[6] = m_objCollection.m_objContent.m_strXSECS;
                objContent[7] = m_objCollection.m_objContent.m_strYDFMCFCS;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
                objContent[7] = "";
            }
            m_objLine154.m_ObjPrintLineInfo = objContent;

            //使用医疗费
            objContent = new object[8];
            if (blnIsDraftData)
            {
                // m_objLine155 copies the m_strSYFY group and three further fields, eight in all,
                // as stored.
                objContent[0] = m_objCollection.m_objContent.m_strSYFY;
                objContent[1] = m_objCollection.m_objContent.m_strSYFY_FRFY;
                objContent[2] = m_objCollection.m_objContent.m_strSYFY_JXFSZ;
                objContent[3] = m_objCollection.m_objContent.m_strSYFY_JMY;
                objContent[4] = m_objCollection.m_objContent.m_strSYFY_KQSS;
                objContent[5] = m_objCollection.m_objContent.m_strDRYC;
                objContent[6] = m_objCollection.m_objContent.m_strYNFS;
                objContent[7] = m_objCollection.m_objContent.m_strYCFQ;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
                objContent[7] = "";
            }
            m_objLine155.m_ObjPrintLineInfo = objContent;

            //损伤暨中毒外部原因
            objContent = new object[21];
            if (blnIsDraftData)
            {
                // m_objLine156 holds 21 cells in two parallel groups, DD in slots 0 to 8 and ZC in
                // slots 10 to 16. Slots 0 and 10 are copied as stored.
                objContent[0] = m_objCollection.m_objContent.m_strZYQJSFFSDD;
                // Each flag field prints its own ordinal only when it equals "1", and ""
                // otherwise. For example, m_strDDSHCDEJ set to "1" prints "2" and m_strDDYY_QTYY
                // set to "1" prints "4". Any other value, null included, prints "".
                objContent[1] = m_objCollection.m_objContent.m_strDDSHCDYJ == "1" ? "1" : "";
                objContent[2] = m_objCollection.m_objContent.m_strDDSHCDEJ == "1" ? "2" : "";
                objContent[3] = m_objCollection.m_objContent.m_strDDSHCDSJ == "1" ? "3" : "";
                objContent[4] = m_objCollection.m_objContent.m_strDDSHCDWZCSH == "1" ? "4" : "";
                objContent[5] = m_objCollection.m_objContent.m_strDDYY_JKYY == "1" ? "1" : "";
                objContent[6] = m_objCollection.m_objContent.m_strDDYY_ZLYWMZYY == "1" ? "2" : "";
                objContent[7] = m_objCollection.m_objContent.m_strDDYY_HJYY == "1" ? "3" : "";
                objContent[8] = m_objCollection.m_objContent.m_strDDYY_QTYY == "1" ? "4" : "";
                // Slot 9 separates the two groups and is always "".
                objContent[9] = "";
                objContent[10] = m_objCollection.m_objContent.m_strZYQJSFFSZC;
                objContent[11] = m_objCollection.m_objContent.m_strZCSHCDYJ == "1" ? "1" : "";
                objContent[12] = m_objCollection.m_objContent.m_strZCSHCDEJ == "1" ? "2" : "";
                objContent[13] = m_objCollection.m_objContent.m_strZCSHCDSJ == "1" ? "3" : "";
                objContent[14] = m_objCollection.m_objContent.m_strZCSHCDWZCSH == "1" ? "4" : "";
                objContent[15] = m_objCollection.m_objContent.m_strZCYY_JKYY == "1" ? "1" : "";
                objContent[16] = m_objCollection.m_objContent.m_strZCYY_ZLYWMZYY == "1" ? "2" : "";
                // Slots 17 to 20 are copied as stored. m_strZCDD_YY, m_strFSDDYZCD_QK and
                // m_strRECORDHURTNUM also appear on m_objLine157, so changing one of them affects
                // both lines.
                objContent[17] = m_objCollection.m_objContent.m_strZCDD_YY;
                objContent[18] = m_objCollection.m_objContent.m_strFSDDYZCD_QK;
                objContent[19] = m_objCollection.m_objContent.m_strGDTC;
                objContent[20] = m_objCollection.m_objContent.m_strRECORDHURTNUM;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
                objContent[6] = "";
                objContent[7] = "";
                objContent[8] = "";
                objContent[9] = "";
                objContent[10] = "";
                objContent[11] = "";
                objContent[12] = "";
                objContent[13] = "";
                objContent[14] = "";
                objContent[15] = "";
                objContent[16] = "";
                objContent[17] = "";
                objContent[18] = "";
                objContent[19] = "";
                objContent[20] = "";
            }
            m_objLine156.m_ObjPrintLineInfo = objContent;

            //损伤暨中毒外部原因之五指骨折信息
            objContent = new object[6];
            if (blnIsDraftData)
            {
                // m_objLine157 reuses three fields already sent to m_objLine156
                // (m_strRECORDHURTNUM, m_strFSDDYZCD_QK, m_strZCDD_YY) in a different order. It
                // adds m_strDDZCFXPG_QK, m_strSFDD_IS and m_strSFZCDD_IS.
                objContent[0] = m_objCollection.m_objContent.m_strRECORDHURTNUM;
                objContent[1] = m_objCollection.m_objContent.m_strDDZCFXPG_QK;
                objContent[2] = m_objCollection.m_objContent.m_strSFDD_IS;
                objContent[3] = m_objCollection.m_objContent.m_strSFZCDD_IS;
                objContent[4] = m_objCollection.m_objContent.m_strFSDDYZCD_QK;
                objContent[5] = m_objCollection.m_objContent.m_strZCDD_YY;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
                objContent[3] = "";
                objContent[4] = "";
                objContent[5] = "";
            }
            m_objLine157.m_ObjPrintLineInfo = objContent;

            //压疮
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine158 copies m_strYCSQ_QK, m_strYCJB_QK and m_strYCLY_QK as stored.
                objContent[0] = m_objCollection.m_objContent.m_strYCSQ_QK;
                objContent[1] = m_objCollection.m_objContent.m_strYCJB_QK;
                objContent[2] = m_objCollection.m_objContent.m_strYCLY_QK;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
                objContent[2] = "";
            }
            m_objLine158.m_ObjPrintLineInfo = objContent;

            //压疮发现时间和部位
            objContent = new object[3];
            if (blnIsDraftData)
            {
                // m_objLine159 fills two of its three slots with m_strYCFXPG_QK and m_strYCBW_QK.
                // Slot 2 is not written in either branch.
                objContent[0] = m_objCollection.m_objContent.m_strYCFXPG_QK;
                objContent[1] = m_objCollection.m_objContent.m_strYCBW_QK;
            }
            else
            {
                objContent[0] = "";
                objContent[1] = "";
            }
            m_objLine159.m_ObjPrintLineInfo = objContent;


        }
        #endregion




    }
}
