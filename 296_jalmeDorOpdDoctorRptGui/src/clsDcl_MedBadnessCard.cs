/*
 * Wraps a remote adverse drug reaction card service for a desktop client, and prints one card
 * through a DataWindow report template. The four service methods follow the same path: each
 * creates a fresh proxy from clsServiceProxyFactory, forwards its arguments plus a value read from
 * global settings, logs and swallows any exception, and returns the service's long result, or 0
 * after a failure. The print method needs no service. It copies one card object's fields into text
 * objects and detail rows of a DataStore, then prints it. A private helper escapes free text
 * before it is placed inside Modify expressions. None of the shown methods keeps state between
 * calls, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Drawing.Printing;
using System.IO;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;




namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// Client-side controller for adverse drug reaction cards. Every service call adds the current
    /// hjalriria ID from the global settings, so results and audits are limited to the logged-in
    /// hjalriria.
    /// </summary>
    public class clsDcl_MedBadnessCard : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 根据输入条件查询不良卡信息
        /// </summary>
        /// <returns></returns>
        public long m_lngQueryMedbadnessCard(DateTime p_dtBegin,DateTime p_dtEnd,string p_strPatientCard,int p_intAuditing,out List<clsMedBadnessCardVO> p_lstCard)
        {
            // C# requires an out parameter to be assigned on every path, including the catch path.
            // Setting it first means a caller gets null when the proxy cannot be created, or when
            // the call throws before filling the list.
            p_lstCard = null;
            // The method returns this 0 unchanged when anything throws. Any other value is the
            // service's own result code, and its meaning is set by the service.
            long lngRes = 0;
            // Declared outside the try so that the finally block can see it.
            Inf_clsMedBadnessCardSvc objSvc = null;
            
            try
            {
                // A new proxy is requested on every call. Nothing is cached between queries.
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                // The hjalriria ID is read from global state at the time of the call, not passed in
                // by the caller.
                lngRes = objSvc.m_lngQueryMedbadnessCard(p_dtBegin,p_dtEnd,p_strPatientCard,p_intAuditing,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_lstCard);
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, and nothing is shown to the user. Callers
                // must check the return value and the out list to detect a failed query.
                clsLogText objLog = new clsLogText();
                // Only the exception message is written to the log. The stack trace and the query
                // arguments are not recorded.
                objLog.LogError("连接中间件clsMedBadnessCardSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // This only drops the local reference. The proxy is not closed or disposed here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // This is either the service result or 0 from a caught exception; the two cannot be
            // told apart when the service itself returns 0.
            return lngRes;
        }
        /// <summary>
        /// 转义DataWindow修改语句中的文本
        /// </summary>
        private static string m_strEscape(string p_strText)
        {
            // Null and empty text come back unchanged. When null is concatenated into a Modify
            // string it becomes nothing, so the report text object is set to ''.
            if (string.IsNullOrEmpty(p_strText))
                return p_strText;
            // Tildes are doubled before quotes are prefixed with a tilde; in the other order the
            // tilde added before each quote would be doubled again. Example: O'Neil~ becomes
            // O'Neil~~ after the first step, then O~'Neil~~ after the second. This keeps a quote
            // in user text from ending the quoted value in the Modify expression early.
            return p_strText.Replace("~", "~~").Replace("'", "~'");
        }
        /// <summary>
        /// 打印不良卡报告
        /// </summary>
        /// <returns></returns>
        public void m_mthMedBadnessCardPrint(clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // A null card prints nothing and gives the caller no error or return code.
            if (p_objMedBadnessCardVO == null)
                return;
            // A new DataStore is built for each print, so no text or rows from an earlier card
            // carry over to the next one.
            DataStore Ds = new DataStore();
            //程序启动目录下的YXET数据库
            Ds.LibraryList = @Application.StartupPath + "\\pb_selbezo.pbl";
            //设置报表模板           
            Ds.DataWindowObject = "t_opr_medbadnesscard";
            // Clears any rows, so the detail band holds only the drug rows inserted further down.
            Ds.Reset();
            // Radio-style group. A value of 1 to 3 puts a check mark in the matching t_level box
            // and blanks the other two. Any other value, including 0, blanks all three. Every box
            // is written in every case, so the printout does not rely on whatever text the
            // template holds for these objects.
            switch (p_objMedBadnessCardVO.m_intLevel)
            {
                case 1:
                    Ds.Modify("t_level1.text = '√'");
                    Ds.Modify("t_level2.text = ''");
                    Ds.Modify("t_level3.text = ''");
                    break;
                case 2:
                     Ds.Modify("t_level1.text = ''");
                     Ds.Modify("t_level2.text = '√'");
                     Ds.Modify("t_level3.text = ''");
                    break;
                case 3:
                     Ds.Modify("t_level1.text = ''");
                     Ds.Modify("t_level2.text = ''");
                     Ds.Modify("t_level3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_level1.text = ''");
                    Ds.Modify("t_level2.text = ''");
                    Ds.Modify("t_level3.text = ''");
                    break;
            }
            // Same one-of-three pattern for t_nature1 to t_nature3. For example, m_intNature 2
            // marks only t_nature2, and 7 leaves all three blank.
            switch (p_objMedBadnessCardVO.m_intNature)
            {
                case 1:
                    Ds.Modify("t_nature1.text = '√'");
                    Ds.Modify("t_nature2.text = ''");
                    Ds.Modify("t_nature3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_nature1.text = ''");
                    Ds.Modify("t_nature2.text = '√'");
                    Ds.Modify("t_nature3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_nature1.text = ''");
                    Ds.Modify("t_nature2.text = ''");
                    Ds.Modify("t_nature3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_nature1.text = ''");
                    Ds.Modify("t_nature2.text = ''");
                    Ds.Modify("t_nature3.text = ''");
                    break;
            }
            // Index of the next code box. It starts at 1 because the template objects are named
            // t_code1 upward.
            int i=1;
            // m_strCode must not be null, because a foreach over a null string throws before
            // anything is printed. Each character goes into its own box.
            foreach (char oCh in p_objMedBadnessCardVO.m_strCode)
            {
                // The counter advances only when a character is written. Characters 1 to 19 fill
                // t_code1 to t_code19, and anything beyond is dropped. For example, a 21-character
                // code prints its first 19 characters and leaves i at 20.
                if (i < 20)
                    Ds.Modify("t_code" + Convert.ToString(i++) + ".text = '" + oCh + "'");
            }
            // Free-text fields pass through m_strEscape so that quotes and tildes in the data keep
            // the Modify expression well formed.
            Ds.Modify("t_unitname.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strUnitName) + "'");
            Ds.Modify("t_deptname.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strDeptName) + "'");
            Ds.Modify("t_phone.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strPhone) + "'");
            // Dates are formatted as a four-digit year, two-digit month and two-digit day
            // separated by Chinese date characters. An unset DateTime still prints as a date
            // rather than blank.
            Ds.Modify("t_badness_dgdate.text = '" + p_objMedBadnessCardVO.m_dtBadness_bgDate.ToString("yyyy年MM月dd日") + "'");
            Ds.Modify("t_patientname.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strPatientName) + "'");
            // Trim lets padded values such as "男 " still match. A null m_strSex throws here, and
            // any value other than the two listed blanks both sex boxes.
            switch (p_objMedBadnessCardVO.m_strSex.Trim())
            { 
                case "男":
                    Ds.Modify("t_sex1.text = '√'");
                    Ds.Modify("t_sex2.text = ''");
                    break;
                case "女":
                    Ds.Modify("t_sex1.text = ''");
                    Ds.Modify("t_sex2.text = '√'");
                    break;
                default:
                    Ds.Modify("t_sex1.text = ''");
                    Ds.Modify("t_sex2.text = ''");
                    break;
            }
            // Same date format as the report date, so an unset birth date prints the DateTime
            // default, not an empty box.
            Ds.Modify("t_birth.text = '" + p_objMedBadnessCardVO.m_dtBirth.ToString("yyyy年MM月dd日") + "'");
            Ds.Modify("t_race.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strRace) + "'");
            // Decimal ToString uses the current culture, so the decimal separator follows the
            // machine settings. No unit is appended.
            Ds.Modify("t_weight.text = '" + p_objMedBadnessCardVO.m_decWeight.ToString() + "'");
            Ds.Modify("t_concact.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strContact) + "'");
            // One-of-three group for t_badness_family1 to t_badness_family3. Values outside 1 to 3
            // blank all three.
            switch (p_objMedBadnessCardVO.m_intIsBadness_family)
            { 
                case 1:
                    Ds.Modify("t_badness_family1.text = '√'");
                    Ds.Modify("t_badness_family2.text = ''");
                    Ds.Modify("t_badness_family3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_badness_family1.text = ''");
                    Ds.Modify("t_badness_family2.text = '√'");
                    Ds.Modify("t_badness_family3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_badness_family1.text = ''");
                    Ds.Modify("t_badness_family2.text = ''");
                    Ds.Modify("t_badness_family3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_badness_family1.text = ''");
                    Ds.Modify("t_badness_family2.text = ''");
                    Ds.Modify("t_badness_family3.text = ''");
                    break;
            }
            // One-of-three group for t_badness_his1 to t_badness_his3, following the same rules as
            // the groups above.
            switch (p_objMedBadnessCardVO.m_intIsBadness_his)
            {
                case 1:
                    Ds.Modify("t_badness_his1.text = '√'");
                    Ds.Modify("t_badness_his2.text = ''");
                    Ds.Modify("t_badness_his3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_badness_his1.text = ''");
                    Ds.Modify("t_badness_his2.text = '√'");
                    Ds.Modify("t_badness_his3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_badness_his1.text = ''");
                    Ds.Modify("t_badness_his2.text = ''");
                    Ds.Modify("t_badness_his3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_badness_his1.text = ''");
                    Ds.Modify("t_badness_his2.text = ''");
                    Ds.Modify("t_badness_his3.text = ''");
                    break;
            }
            Ds.Modify("t_badnessname.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadnessName) + "'");
            // Only the date part of m_dtpBadnessTime is printed. The time of day is dropped by the
            // format.
            Ds.Modify("t_badnesstime.text = '" + p_objMedBadnessCardVO.m_dtpBadnessTime.ToString("yyyy年MM月dd日") + "'");
            Ds.Modify("t_clinicno.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strClinicNo) + "'");
            // The description is placed into a text object, so any length limits or wrapping come
            // from the template's object size, not from this code.
            Ds.Modify("t_badnessdesc.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadnessDesc) + "'");
            // A null or empty drug list leaves the detail band empty. The rest of the card still
            // prints.
            if (p_objMedBadnessCardVO.m_lstBadnessMed != null)
            {
                if (p_objMedBadnessCardVO.m_lstBadnessMed.Count > 0)
                {
                    // The -1 is never used. Each loop pass overwrites it with the number of the
                    // row just inserted.
                    int intRow = -1;
                    foreach (clsMedBadnessCardMedVO oMedVO in p_objMedBadnessCardVO.m_lstBadnessMed)
                    {
                        // InsertRow(0) appends after the last row and returns the new row number,
                        // so rows print in list order.
                        intRow = Ds.InsertRow(0);
                        // Column values set with SetItemString are data, not Modify syntax, which
                        // is why these fields are not passed through m_strEscape.
                        Ds.SetItemString(intRow, "itemname", oMedVO.m_strItemName);
                        // The common name and preparation type are combined into one column. For
                        // example, common name A and type B print as A(B). A null part simply
                        // disappears, leaving A() when there is no type.
                        Ds.SetItemString(intRow, "itemcommonname", oMedVO.m_strItemCommonName + "(" + oMedVO.m_strMedIcineprepTypeName + ")");
                        Ds.SetItemString(intRow, "itemproduct", oMedVO.m_strProductorid);
                        Ds.SetItemString(intRow, "itemph", oMedVO.m_strItemPh);
                        // The usage text is assembled as the usage name, then a space only when a
                        // name exists, then the dosage with its unit.
                        string strUsage = String.Empty;
                        strUsage += oMedVO.m_strUsageName;
                        // Adding null to an empty string leaves it empty, so a null usage name
                        // also gets no leading space. For example, usage name oral, dosage 0.5 and
                        // unit g give "oral 0.5g", while a missing usage name gives "0.5g".
                        if (strUsage != String.Empty)
                            strUsage += " ";
                        strUsage += oMedVO.m_decDosage.ToString() + oMedVO.m_strDosageUnit;
                        Ds.SetItemString(intRow, "itemusage", strUsage);
                        // Both ends use DateTime's default ToString, so the period text includes
                        // times and follows the current culture's format. The word between them
                        // joins start and end.
                        Ds.SetItemString(intRow, "itemusetime", oMedVO.m_dtUseBeginTime.ToString() + "至" + oMedVO.m_dtUseEndTime.ToString());
                        Ds.SetItemString(intRow, "itemusereason", oMedVO.m_strUseReason);
                    }
                }
            }
            // One-of-three group for t_badness_result1 to t_badness_result3. An unknown value
            // blanks the whole group.
            switch (p_objMedBadnessCardVO.m_intBadness_result_jg)
            {
                case 1:
                    Ds.Modify("t_badness_result1.text = '√'");
                    Ds.Modify("t_badness_result2.text = ''");
                    Ds.Modify("t_badness_result3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_badness_result1.text = ''");
                    Ds.Modify("t_badness_result2.text = '√'");
                    Ds.Modify("t_badness_result3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_badness_result1.text = ''");
                    Ds.Modify("t_badness_result2.text = ''");
                    Ds.Modify("t_badness_result3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_badness_result1.text = ''");
                    Ds.Modify("t_badness_result2.text = ''");
                    Ds.Modify("t_badness_result3.text = ''");
                    break;
            }
            Ds.Modify("t_badness_result_bx.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadness_result_bx) + "'");
            // Single check box: it is marked only when the flag is exactly 1. Every other value
            // leaves it blank.
            Ds.Modify("t_badness_result_isdead.text = '" + (p_objMedBadnessCardVO.m_intBadness_result_isdead==1?"√":"")+ "'");
            Ds.Modify("t_badness_result_deadreason.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadness_result_deadreson) + "'");
            // The death time is formatted whatever the death flag holds, so an unset value still
            // prints the DateTime default date.
            Ds.Modify("t_badness_result_deadtime.text = '" + p_objMedBadnessCardVO.m_dtBadness_result_deadtime.ToString("yyyy年MM月dd日") + "'");
            Ds.Modify("t_illnessold.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strIllnessOld) + "'");
            // This group has four options. Values 1 to 4 mark t_illnessold_yx1 to t_illnessold_yx4
            // respectively, and anything else blanks all four.
            switch (p_objMedBadnessCardVO.m_intIllnessOld_inf)
            {
                case 1:
                    Ds.Modify("t_illnessold_yx1.text = '√'");
                    Ds.Modify("t_illnessold_yx2.text = ''");
                    Ds.Modify("t_illnessold_yx3.text = ''");
                    Ds.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_illnessold_yx1.text = ''");
                    Ds.Modify("t_illnessold_yx2.text = '√'");
                    Ds.Modify("t_illnessold_yx3.text = ''");
                    Ds.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_illnessold_yx1.text = ''");
                    Ds.Modify("t_illnessold_yx2.text = ''");
                    Ds.Modify("t_illnessold_yx3.text = '√'");
                    Ds.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 4:
                    Ds.Modify("t_illnessold_yx1.text = ''");
                    Ds.Modify("t_illnessold_yx2.text = ''");
                    Ds.Modify("t_illnessold_yx3.text = ''");
                    Ds.Modify("t_illnessold_yx4.text = '√'");
                    break;
                default:
                    Ds.Modify("t_illnessold_yx1.text = ''");
                    Ds.Modify("t_illnessold_yx2.text = ''");
                    Ds.Modify("t_illnessold_yx3.text = ''");
                    Ds.Modify("t_illnessold_yx4.text = ''");
                    break;
            }
            Ds.Modify("t_illnessold_yx_bx.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strIllnessOld_inf_bx) + "'");
            // Marked only when the flag equals 1, like the death box above.
            Ds.Modify("t_illnessold_yx_isdead.text = '" + (p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead == 1 ? "√" : "") + "'");
            // One-of-three group for t_badness_samein1 to t_badness_samein3.
            switch (p_objMedBadnessCardVO.m_intBadness_samein)
            {
                case 1:
                    Ds.Modify("t_badness_samein1.text = '√'");
                    Ds.Modify("t_badness_samein2.text = ''");
                    Ds.Modify("t_badness_samein3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_badness_samein1.text = ''");
                    Ds.Modify("t_badness_samein2.text = '√'");
                    Ds.Modify("t_badness_samein3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_badness_samein1.text = ''");
                    Ds.Modify("t_badness_samein2.text = ''");
                    Ds.Modify("t_badness_samein3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_badness_samein1.text = ''");
                    Ds.Modify("t_badness_samein2.text = ''");
                    Ds.Modify("t_badness_samein3.text = ''");
                    break;
            }
            // One-of-three group for t_badness_sameout1 to t_badness_sameout3. It is independent
            // of the samein group, so both can show marks.
            switch (p_objMedBadnessCardVO.m_intBadness_sameout)
            {
                case 1:
                    Ds.Modify("t_badness_sameout1.text = '√'");
                    Ds.Modify("t_badness_sameout2.text = ''");
                    Ds.Modify("t_badness_sameout3.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_badness_sameout1.text = ''");
                    Ds.Modify("t_badness_sameout2.text = '√'");
                    Ds.Modify("t_badness_sameout3.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_badness_sameout1.text = ''");
                    Ds.Modify("t_badness_sameout2.text = ''");
                    Ds.Modify("t_badness_sameout3.text = '√'");
                    break;
                default:
                    Ds.Modify("t_badness_sameout1.text = ''");
                    Ds.Modify("t_badness_sameout2.text = ''");
                    Ds.Modify("t_badness_sameout3.text = ''");
                    break;
            }
            // Six-option group. For example, m_intEvaluate_bgr 4 marks only t_evaluate_bgr4, and 0
            // or 7 blanks all six.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgr)
            {
                case 1:
                    Ds.Modify("t_evaluate_bgr1.text = '√'");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = '√'");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 3:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = '√'");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 4:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = '√'");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 5:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = '√'");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 6:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = '√'");
                    break;
                default:
                    Ds.Modify("t_evaluate_bgr1.text = ''");
                    Ds.Modify("t_evaluate_bgr2.text = ''");
                    Ds.Modify("t_evaluate_bgr3.text = ''");
                    Ds.Modify("t_evaluate_bgr4.text = ''");
                    Ds.Modify("t_evaluate_bgr5.text = ''");
                    Ds.Modify("t_evaluate_bgr6.text = ''");
                    break;
            }
            // The signature name follows its group as plain escaped text and is printed even when
            // no option in the group is marked.
            Ds.Modify("t_evaluate_bgrqm.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strEvaluate_bgrqmName) + "'");
            // Six-option group for t_evaluate_bgdw1 to t_evaluate_bgdw6, using the same mapping as
            // the bgr group.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgdw)
            {
                case 1:
                    Ds.Modify("t_evaluate_bgdw1.text = '√'");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = '√'");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = '√'");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = '√'");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                
                case 5:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = '√'");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                
                case 6:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_evaluate_bgdw1.text = ''");
                    Ds.Modify("t_evaluate_bgdw2.text = ''");
                    Ds.Modify("t_evaluate_bgdw3.text = ''");
                    Ds.Modify("t_evaluate_bgdw4.text = ''");
                    Ds.Modify("t_evaluate_bgdw5.text = ''");
                    Ds.Modify("t_evaluate_bgdw6.text = ''");
                    break;
            }
            // Signature name for the bgdw group, escaped like the other free text.
            Ds.Modify("t_evaluate_bgdwqm.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName) + "'");
            // Six-option group for t_evaluate_sjjg1 to t_evaluate_sjjg6.
            switch (p_objMedBadnessCardVO.m_intEvaluate_sjjg)
            {
                case 1:
                    Ds.Modify("t_evaluate_sjjg1.text = '√'");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = '√'");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = '√'");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = '√'");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                
                case 5:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = '√'");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                
                case 6:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_evaluate_sjjg1.text = ''");
                    Ds.Modify("t_evaluate_sjjg2.text = ''");
                    Ds.Modify("t_evaluate_sjjg3.text = ''");
                    Ds.Modify("t_evaluate_sjjg4.text = ''");
                    Ds.Modify("t_evaluate_sjjg5.text = ''");
                    Ds.Modify("t_evaluate_sjjg6.text = ''");
                    break;
            }
            // Signature name for the sjjg group.
            Ds.Modify("t_evaluate_sjjgqm.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName) + "'");
            // Six-option group for t_evaluate_gjjg1 to t_evaluate_gjjg6.
            switch (p_objMedBadnessCardVO.m_intEvaluate_gjjg)
            {
                case 1:
                    Ds.Modify("t_evaluate_gjjg1.text = '√'");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 2:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = '√'");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = '√'");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = '√'");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                
                case 5:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = '√'");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                
                case 6:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_evaluate_gjjg1.text = ''");
                    Ds.Modify("t_evaluate_gjjg2.text = ''");
                    Ds.Modify("t_evaluate_gjjg3.text = ''");
                    Ds.Modify("t_evaluate_gjjg4.text = ''");
                    Ds.Modify("t_evaluate_gjjg5.text = ''");
                    Ds.Modify("t_evaluate_gjjg6.text = ''");
                    break;
            }
            // Signature name for the gjjg group.
            Ds.Modify("t_evaluate_gjjgqm.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName) + "'");
            // Two-option group. 1 marks t_badness_hlsjgx1, 2 marks t_badness_hlsjgx2, and any
            // other value blanks both.
            switch (p_objMedBadnessCardVO.m_intBadness_hlsjgx)
            {
                case 1:
                    Ds.Modify("t_badness_hlsjgx1.text = '√'");
                    Ds.Modify("t_badness_hlsjgx2.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_hlsjgx1.text = ''");
                    Ds.Modify("t_badness_hlsjgx2.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_hlsjgx1.text = ''");
                    Ds.Modify("t_badness_hlsjgx2.text = ''");
                    break;
            }
            // One-of-three group for t_badness_blfylx1 to t_badness_blfylx3.
            switch (p_objMedBadnessCardVO.m_intBadness_blfylx)
            {
                case 1:
                    Ds.Modify("t_badness_blfylx1.text = '√'");
                    Ds.Modify("t_badness_blfylx2.text = ''");
                    Ds.Modify("t_badness_blfylx3.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_blfylx1.text = ''");
                    Ds.Modify("t_badness_blfylx2.text = '√'");
                    Ds.Modify("t_badness_blfylx3.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_badness_blfylx1.text = ''");
                    Ds.Modify("t_badness_blfylx2.text = ''");
                    Ds.Modify("t_badness_blfylx3.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_blfylx1.text = ''");
                    Ds.Modify("t_badness_blfylx2.text = ''");
                    Ds.Modify("t_badness_blfylx3.text = ''");
                    break;
            }
            // Four-option group for t_badness_xshjq1 to t_badness_xshjq4.
            switch (p_objMedBadnessCardVO.m_intBadness_xshjq)
            {
                case 1:
                    Ds.Modify("t_badness_xshjq1.text = '√'");
                    Ds.Modify("t_badness_xshjq2.text = ''");
                    Ds.Modify("t_badness_xshjq3.text = ''");
                    Ds.Modify("t_badness_xshjq4.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_xshjq1.text = ''");
                    Ds.Modify("t_badness_xshjq2.text = '√'");
                    Ds.Modify("t_badness_xshjq3.text = ''");
                    Ds.Modify("t_badness_xshjq4.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_badness_xshjq1.text = ''");
                    Ds.Modify("t_badness_xshjq2.text = ''");
                    Ds.Modify("t_badness_xshjq3.text = '√'");
                    Ds.Modify("t_badness_xshjq4.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_badness_xshjq1.text = ''");
                    Ds.Modify("t_badness_xshjq2.text = ''");
                    Ds.Modify("t_badness_xshjq3.text = ''");
                    Ds.Modify("t_badness_xshjq4.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_xshjq1.text = ''");
                    Ds.Modify("t_badness_xshjq2.text = ''");
                    Ds.Modify("t_badness_xshjq3.text = ''");
                    Ds.Modify("t_badness_xshjq4.text = ''");
                    break;
            }
            // The field m_intBadness_cxtysj drives the template objects named t_badness_cxtys1 to
            // t_badness_cxtys4. The object names must match the template, not the field name.
            switch (p_objMedBadnessCardVO.m_intBadness_cxtysj)
            {
                case 1:
                    Ds.Modify("t_badness_cxtys1.text = '√'");
                    Ds.Modify("t_badness_cxtys2.text = ''");
                    Ds.Modify("t_badness_cxtys3.text = ''");
                    Ds.Modify("t_badness_cxtys4.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_cxtys1.text = ''");
                    Ds.Modify("t_badness_cxtys2.text = '√'");
                    Ds.Modify("t_badness_cxtys3.text = ''");
                    Ds.Modify("t_badness_cxtys4.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_badness_cxtys1.text = ''");
                    Ds.Modify("t_badness_cxtys2.text = ''");
                    Ds.Modify("t_badness_cxtys3.text = '√'");
                    Ds.Modify("t_badness_cxtys4.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_badness_cxtys1.text = ''");
                    Ds.Modify("t_badness_cxtys2.text = ''");
                    Ds.Modify("t_badness_cxtys3.text = ''");
                    Ds.Modify("t_badness_cxtys4.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_cxtys1.text = ''");
                    Ds.Modify("t_badness_cxtys2.text = ''");
                    Ds.Modify("t_badness_cxtys3.text = ''");
                    Ds.Modify("t_badness_cxtys4.text = ''");
                    break;
            }
            // One-of-three group for t_badness_qtyxjs1 to t_badness_qtyxjs3.
            switch (p_objMedBadnessCardVO.m_intBadness_qtyxjs)
            {
                case 1:
                    Ds.Modify("t_badness_qtyxjs1.text = '√'");
                    Ds.Modify("t_badness_qtyxjs2.text = ''");
                    Ds.Modify("t_badness_qtyxjs3.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_qtyxjs1.text = ''");
                    Ds.Modify("t_badness_qtyxjs2.text = '√'");
                    Ds.Modify("t_badness_qtyxjs3.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_badness_qtyxjs1.text = ''");
                    Ds.Modify("t_badness_qtyxjs2.text = ''");
                    Ds.Modify("t_badness_qtyxjs3.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_qtyxjs1.text = ''");
                    Ds.Modify("t_badness_qtyxjs2.text = ''");
                    Ds.Modify("t_badness_qtyxjs3.text = ''");
                    break;
            }
            // Four-option group for t_badness_bgrzy1 to t_badness_bgrzy4.
            switch (p_objMedBadnessCardVO.m_intBadness_bgrzy)
            {
                case 1:
                    Ds.Modify("t_badness_bgrzy1.text = '√'");
                    Ds.Modify("t_badness_bgrzy2.text = ''");
                    Ds.Modify("t_badness_bgrzy3.text = ''");
                    Ds.Modify("t_badness_bgrzy4.text = ''");
                    break;
                
                case 2:
                    Ds.Modify("t_badness_bgrzy1.text = ''");
                    Ds.Modify("t_badness_bgrzy2.text = '√'");
                    Ds.Modify("t_badness_bgrzy3.text = ''");
                    Ds.Modify("t_badness_bgrzy4.text = ''");
                    break;
                
                case 3:
                    Ds.Modify("t_badness_bgrzy1.text = ''");
                    Ds.Modify("t_badness_bgrzy2.text = ''");
                    Ds.Modify("t_badness_bgrzy3.text = '√'");
                    Ds.Modify("t_badness_bgrzy4.text = ''");
                    break;
                
                case 4:
                    Ds.Modify("t_badness_bgrzy1.text = ''");
                    Ds.Modify("t_badness_bgrzy2.text = ''");
                    Ds.Modify("t_badness_bgrzy3.text = ''");
                    Ds.Modify("t_badness_bgrzy4.text = '√'");
                    break;
                
                default:
                    Ds.Modify("t_badness_bgrzy1.text = ''");
                    Ds.Modify("t_badness_bgrzy2.text = ''");
                    Ds.Modify("t_badness_bgrzy3.text = ''");
                    Ds.Modify("t_badness_bgrzy4.text = ''");
                    break;
            }
            Ds.Modify("t_badness_bgrzwzc.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadness_bgrzwzc) + "'");
            Ds.Modify("t_badness_bgrqm.text = '" + m_strEscape(p_objMedBadnessCardVO.m_strBadness_bgrqmName) + "'");
            // Unlike the groups above, the five type boxes are independent check boxes. Each is
            // marked when its own field equals 1, so several can be marked at once, or none.
            Ds.Modify("t_badness_type1.text = '" + (p_objMedBadnessCardVO.m_intBadnessType01==1?"√":"")+ "'");
            Ds.Modify("t_badness_type2.text = '" + (p_objMedBadnessCardVO.m_intBadnessType02 == 1 ? "√" : "") + "'");
            Ds.Modify("t_badness_type3.text = '" + (p_objMedBadnessCardVO.m_intBadnessType03 == 1 ? "√" : "") + "'");
            Ds.Modify("t_badness_type4.text = '" + (p_objMedBadnessCardVO.m_intBadnessType04 == 1 ? "√" : "") + "'");
            Ds.Modify("t_badness_type5.text = '" + (p_objMedBadnessCardVO.m_intBadnessType05 == 1 ? "√" : "") + "'");
            // Printing comes last, after every Modify call and every inserted row, so the output
            // reflects the complete card.
            Ds.Print();
        }
        /// <summary>
        /// 审核不良卡信息
        /// </summary>
        /// <returns></returns>
        public long m_lngAuditingMedbadnessCard(string p_strSeqId,int p_intAuditingStatus,string p_strAuditingEmpId,string p_strAuditingEmpName)
        {
            // Stays 0 when the proxy or the call throws, which is the only failure signal the
            // caller receives.
            long lngRes = 0;
            // Declared outside the try so that the finally block can reach it.
            Inf_clsMedBadnessCardSvc objSvc = null;
            try
            {
                // A fresh proxy is created for each audit call, just as for the queries.
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                // The audit sends the card's sequence ID, the new status, and the auditing
                // employee's ID and name together. The stored result depends on the service.
                lngRes = objSvc.m_lngAuditingMedbadnessCard(p_strSeqId, p_intAuditingStatus, p_strAuditingEmpId, p_strAuditingEmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The audit failure is logged and swallowed. The caller must check the return
                // value to know whether the status changed.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsMedBadnessCardSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // This only clears the local reference; the proxy is not disposed here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Returns the service result, or 0 if an exception was caught.
            return lngRes;
        }
        /// <summary>
        /// 不良卡药品信息查询
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public long m_lngMedBadnessCard_MedQuery(string p_strKey, out List<clsMedBadnessCardMedVO> p_lstMed)
        {
            // Assigned first so that the out parameter is set on the exception path as well.
            p_lstMed = null;
            // Stays 0 if the call throws.
            long lngRes = 0;
            Inf_clsMedBadnessCardSvc objSvc = null;
            try
            {
                // A new proxy is created for this lookup. No proxy is shared with the other
                // methods.
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                // The search key is passed through unchanged; any trimming or pattern matching
                // happens on the service side, if at all.
                lngRes = objSvc.m_lngMedBadnessCard_MedQuery(p_strKey,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_lstMed);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so a failed lookup shows up only as a 0
                // return and a null list.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsMedBadnessCardSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Dropping the reference is all the finally block does.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Returns the service result, or 0 after a caught exception.
            return lngRes;
        }
        /// <summary>
        /// 不良卡药品用法信息查询
        /// </summary>
        /// <param name="p_strItemId"></param>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public long m_lngMedBadnessCard_MedUsageQuery(string p_strItemId, string p_strKey, out List<clsUsageType_VO> p_lstUsageId)
        {
            // Assigned first so the out list is set on the exception path too.
            p_lstUsageId = null;
            // Stays 0 if the call throws.
            long lngRes = 0;
            Inf_clsMedBadnessCardSvc objSvc = null;
            try
            {
                // Each usage lookup creates its own proxy.
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                // Both the drug item ID and the key are forwarded, so the results depend on both
                // values as the service applies them.
                lngRes = objSvc.m_lngMedBadnessCard_MedUsageQuery(p_strItemId, p_strKey, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_lstUsageId); 
            }
            catch (Exception ex)
            {
                // Any failure is logged with its message only and not rethrown.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsMedBadnessCardSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // This only clears the local reference; nothing is disposed here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Returns the service result, or 0 after a caught exception, with the usage list null
            // in that case unless the service assigned it before throwing.
            return lngRes;
        }
    }
}
