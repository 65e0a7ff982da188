/*
 * Five report sources for maternal care records all derive from clsDataBase and share one
 * two-stage flow. m_mthGetMainData maps the patient ID to an inhabitant code and asks the maternal
 * care service for that inhabitant's keys, which are check dates or pregnancy numbers. It stores
 * one clsMainData_VO per key in _objDataArr, with strCreatDate holding the key plus an optional
 * institution suffix in parentheses. m_mthBeginPrint reads the inhabitant code kept in a field and
 * parses the chosen entry's strCreatDate back into a key, so m_mthGetMainData must run first on
 * the same instance; it then loads the records and hands them to a print tool. Any failed lookup
 * shows a message box and clears blnPrint, so m_mthPrintPage draws nothing, and m_mthEndPrint
 * closes the tool after each job.
 */
using System;
using jalmeDor.CommunitySystem;

namespace jalmeDor.Ehr.Allcase.Print
{

    /// <summary>
    /// 产后访视
    /// </summary>
    public class clsEHR_Postpartum42InterviewRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Chosen once in the constructor and kept for the object's lifetime, so every print job of
        /// this instance reuses the same tool.
        /// </summary>
        jalmeDor.CommunitySystem.infPrintTool m_objPrintTool = null;
        /// <summary>
        /// Written by m_mthGetMainData through an out argument and read by m_mthBeginPrint.
        /// Starting a print before the list is loaded, or after it was loaded for another patient,
        /// queries with a null or stale code.
        /// </summary>
        private string m_strInhabitantCode;
        /// <summary>
        /// objServ1 maps a patient ID to an inhabitant code and loads the inhabitant record;
        /// objServ2 supplies the check date list and the visit record.
        /// </summary>
        jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ objServ1;
        jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ objServ2;
        /// <summary>
        /// When true, the list is loaded through the overload that also returns the institution
        /// name, and each label gets a suffix in parentheses.
        /// </summary>
        bool m_blnQF = false;
        /// <summary>
        /// Gate for m_mthPrintPage. m_mthBeginPrint sets it true on entry and false on any failed
        /// lookup.
        /// </summary>
        bool blnPrint = true;

        /// <summary>
        /// p_strPrintFormatType "0" selects clsPostpartum42InterviewRecordPrintTool; any other
        /// value, including null or "", selects the _GB tool. Both tools receive the same record
        /// type in m_mthBeginPrint. p_blnQF only affects how list labels are built.
        /// </summary>
        public clsEHR_Postpartum42InterviewRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "产后42天访视";
            this.strClassName = "产后42天访视";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool();
            }
            else
            {
                m_objPrintTool = new jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool_GB();
            }

            m_objPrintTool = m_objPrintTool ?? new jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool();
            // The services are created by type through clsObjectGenerator and cast to their
            // concrete classes, because the methods called later belong to those classes.
            this.objServ1 = (jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ));
            this.objServ2 = (jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Returns whatever the base class returns. lngRes from the two lookups only decides
        /// whether a list is built and is never returned, so a failed or empty lookup leaves
        /// _objDataArr null without an error code.
        /// </summary>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            string strInstitutionName = string.Empty;
            long lngRes = 0;
            // Only the QF overload fills strInstitutionName; otherwise it stays string.Empty, and
            // the label code below never reads it because the non-QF branch adds no suffix.
            if (m_blnQF)
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strInstitutionName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode);
            }
            // Cleared before any lookup so entries from an earlier patient never survive a failed
            // or empty lookup.
            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(this.m_strInhabitantCode))
            {
                string[] strCheckDateArr;
                // Each returned check date becomes one list entry, in the order the service
                // returns them.
                lngRes = this.objServ2.m_lngGetPostpartum42InterviewCheckDateList(null, this.m_strInhabitantCode, out strCheckDateArr);
                if (lngRes > 0 && strCheckDateArr != null && strCheckDateArr.Length > 0)
                {
                    // Entry i corresponds to strCheckDateArr[i]; the array is sized exactly to the
                    // date count.
                    this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[strCheckDateArr.Length];
                    for (int i = 0; i < strCheckDateArr.Length; i++)
                    {
                        this._objDataArr[i] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        this._objDataArr[i].strName = "产后42天访视";
                        // strID carries the patient ID, not the inhabitant code; m_mthBeginPrint
                        // uses the stored inhabitant code instead of this value.
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            // A name containing "分院" is shown by the part after "医院", which is two
                            // characters long, hence j + 2. Example: "A医院B分院" gives j = 1 and the
                            // label "(B分院)". Without "医院" the whole name is used. Any other name
                            // is labelled as the main hjalriria.
                            if (strInstitutionName.Contains("分院"))
                            {
                                int j = strInstitutionName.IndexOf("医院");
                                this._objDataArr[i].strCreatDate = strCheckDateArr[i] + "(" + strInstitutionName.Substring(j >= 0 ? j + 2 : 0) + ")";
                            }
                            else
                            {
                                this._objDataArr[i].strCreatDate = strCheckDateArr[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // The bare date has no "(", so m_mthBeginPrint passes it to the
                            // service unchanged.
                            this._objDataArr[i].strCreatDate = strCheckDateArr[i];
                        }
                        // Both fields are set to empty in every entry.
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// Runs once per job for the entry the user picked. It loads the inhabitant record, then
        /// the visit record for the parsed date, then fills the tool. Any failure returns early
        /// with blnPrint false.
        /// </summary>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Reset first so a failure in an earlier job does not suppress this one.
            blnPrint = true;
            // The base call runs before any lookup, so it happens even when the job is later
            // cancelled through blnPrint.
            base.m_mthBeginPrint(objMD, pdc);
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabVO = null;
            // Uses the code saved by the last m_mthGetMainData, not objMD.strID.
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabVO);
            if (lngRes <= 0 || objInhabVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }

            // 产后访视记录
            jalmeDor.CommunitySystemVO.clsPostpartuminterview42GB_VO objPostpartVO;
            // Cuts the institution suffix off the label to get back the check date. For example,
            // "X(总院)" gives i = 1 and the key "X", while a label with no "(" is used whole.
            int i = objMD.strCreatDate.IndexOf("(");
            // The GB record object is fetched whichever tool was chosen, because both tools'
            // m_mthSetPrintInfo take it.
            lngRes = this.objServ2.m_lngGetPostpartum42InterviewRecordGBByCheckDate(null, this.m_strInhabitantCode,
                i >= 0 ? objMD.strCreatDate.Remove(i) : objMD.strCreatDate, out objPostpartVO);
            // A non-positive result or a null record both count as failure.
            if (lngRes <= 0 || objPostpartVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取产后42天访视记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }

            // Order matters: the tool is initialised, then given the records, and only then asked
            // to build its content from them.
            m_objPrintTool.m_mthInitPrintTool(null);
            // m_mthSetPrintInfo is called through the concrete tool type, so the runtime type test
            // picks the cast. Anything that is not the non-GB tool is cast to the _GB tool.
            if (m_objPrintTool is jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool)
            {
                ((jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, objPostpartVO);
            }
            else
            {
                ((jalmeDor.CommunitySystem.clsPostpartum42InterviewRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, objPostpartVO);
            }

            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// When m_mthBeginPrint failed, neither the tool nor the base draws anything on this page.
        /// Otherwise the tool draws first and the base after it.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// Ends the tool and keeps it, so this instance can print again.
        /// </summary>
        public override void m_mthEndPrint()
        {
            // The tool is ended before the base class finishes the job.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// 产前初诊
    /// </summary>
    public class clsEHR_BeforeBirthCheckRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Always a clsBeforeBirthCheckRecordPrintTool; m_mthBeginPrint casts back to that type to
        /// pass the three record objects.
        /// </summary>
        jalmeDor.CommunitySystem.infPrintTool m_objPrintTool = null;
        private string m_strInhabitantCode;
        jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ objServ1;
        jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ objServ2;
        bool m_blnQF = false;
        bool blnPrint = true;

        /// <summary>
        /// Unlike the 42-day visit source, there is no format choice; only p_blnQF is taken.
        /// </summary>
        public clsEHR_BeforeBirthCheckRecord(bool p_blnQF)
        {
            this.strBillName = "产前检查";
            this.strClassName = "产前检查";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";
            m_objPrintTool = new jalmeDor.CommunitySystem.clsBeforeBirthCheckRecordPrintTool();
            this.objServ1 = (jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ));
            this.objServ2 = (jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Same list building as the 42-day visit, but the keys are pregnancy numbers from
        /// m_lngGetWomanHealCarePregnancyNo. Each entry is titled "产前初诊".
        /// </summary>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            string strInstitutionName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strInstitutionName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode);
            }
            this._objDataArr = null;
            // Needs both a positive result and a non-empty code; otherwise _objDataArr stays null.
            if (lngRes > 0 && !string.IsNullOrEmpty(this.m_strInhabitantCode))
            {
                string[] strPregnancyCheckNoArr;
                lngRes = this.objServ2.m_lngGetWomanHealCarePregnancyNo(null, this.m_strInhabitantCode, out strPregnancyCheckNoArr);
                if (lngRes > 0 && strPregnancyCheckNoArr != null && strPregnancyCheckNoArr.Length > 0)
                {
                    this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[strPregnancyCheckNoArr.Length];
                    // The institution name is the same for every entry, so the "医院" position is
                    // found once outside the loop. Without QF the name is string.Empty, i is -1
                    // and is never used.
                    int i = strInstitutionName.IndexOf("医院");
                    for (int k = 0; k < strPregnancyCheckNoArr.Length; k++)
                    {
                        this._objDataArr[k] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        this._objDataArr[k].strName = "产前初诊";
                        this._objDataArr[k].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strInstitutionName.Contains("分院"))
                            {
                                // Example: "A医院B分院" gives i = 1, Substring(3) is "B分院", and the
                                // label becomes the pregnancy number followed by "(B分院)". With no
                                // "医院" in the name, the whole name goes in the parentheses.
                                this._objDataArr[k].strCreatDate = strPregnancyCheckNoArr[k] + "(" + strInstitutionName.Substring(i >= 0 ? i + 2 : 0) + ")";
                            }
                            else
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyCheckNoArr[k] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[k].strCreatDate = strPregnancyCheckNoArr[k];
                        }
                        this._objDataArr[k].strInHjalririaDate = string.Empty;
                        this._objDataArr[k].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// Loads the inhabitant record, the first prenatal check for the chosen pregnancy and the
        /// pregnancy history, in that order. Each step stops the job on failure.
        /// </summary>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabVO = null;
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabVO);
            if (lngRes <= 0 || objInhabVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            jalmeDor.CommunitySystemVO.clsFstvitdoccheck_VO objFstVO;
            int i = objMD.strCreatDate.IndexOf("(");
            // Turns the label back into a number: it cuts at "(", drops the first two characters
            // and converts the rest. For example, "ab3(总院)" gives i = 3, "ab3", then "3", so
            // intMemeID is 3. A label shorter than two characters makes Remove throw, and a
            // non-numeric remainder makes Convert.ToInt32 throw a FormatException; neither is
            // caught here.
            int intMemeID = System.Convert.ToInt32(i >= 0 ? objMD.strCreatDate.Remove(i).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // The record is looked up by inhabitant code plus the parsed number.
            lngRes = this.objServ2.m_lngGetFirstCheckedRecord(null, m_strInhabitantCode, intMemeID, out objFstVO);
            if (lngRes <= 0 || objFstVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民产前初诊记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            jalmeDor.CommunitySystemVO.clsPregnancyhistory_VO[] objPregnancyhistoryArr;
            // The history is keyed by the inhabitant code stored in the first-check record rather
            // than the field. Only the return code is checked, so a null or empty array is passed
            // on to the print tool as is.
            lngRes = this.objServ2.lngGetPregnancyhistory(null, objFstVO.m_strINHABITANTCODE_CHR, out objPregnancyhistoryArr);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取生育史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }

            // Same order as the other sources: initialise the tool, give it the inhabitant record,
            // first check and history, then build the content.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((jalmeDor.CommunitySystem.clsBeforeBirthCheckRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, objFstVO, objPregnancyhistoryArr);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Skips the whole page when any lookup in m_mthBeginPrint failed.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // Ends the tool but keeps the reference, matching the other sources.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// 产前复诊
    /// </summary>
    public class clsEHR_BeforeBirthCounterCheckRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Always a clsBeforeBirthCounterCheckPrintTool, which receives a DataTable of follow-up
        /// rows rather than a value object.
        /// </summary>
        jalmeDor.CommunitySystem.infPrintTool m_objPrintTool = null;
        private string m_strInhabitantCode;
        jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ objServ1;
        jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ objServ2;
        bool m_blnQF = false;
        bool blnPrint = true;

        /// <summary>
        /// Only p_blnQF is taken; the print tool is fixed.
        /// </summary>
        public clsEHR_BeforeBirthCounterCheckRecord(bool p_blnQF)
        {
            this.strBillName = "产前复诊";
            this.strClassName = "产前复诊";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";
            m_objPrintTool = new jalmeDor.CommunitySystem.clsBeforeBirthCounterCheckPrintTool();
            this.objServ1 = (jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ));
            this.objServ2 = (jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Builds the same pregnancy-number list as the first-check source, but titles each entry
        /// "产前复诊". The follow-up rows are resolved later in m_mthBeginPrint.
        /// </summary>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            string strInstitutionName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strInstitutionName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode);
            }

            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(this.m_strInhabitantCode))
            {
                string[] strPregnancyNoArr;
                lngRes = this.objServ2.m_lngGetWomanHealCarePregnancyNo(null, this.m_strInhabitantCode, out strPregnancyNoArr);
                if (lngRes > 0 && strPregnancyNoArr != null && strPregnancyNoArr.Length > 0)
                {
                    this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[strPregnancyNoArr.Length];
                    // Found once for all entries. It is -1 when the name has no "医院", and then the
                    // suffix uses the whole name.
                    int i = strInstitutionName.IndexOf("医院");
                    for (int k = 0; k < strPregnancyNoArr.Length; k++)
                    {
                        this._objDataArr[k] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        this._objDataArr[k].strName = "产前复诊";
                        this._objDataArr[k].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strInstitutionName.Contains("分院"))
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyNoArr[k] + "(" + strInstitutionName.Substring(i >= 0 ? i + 2 : 0) + ")";
                            }
                            else
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyNoArr[k] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[k].strCreatDate = strPregnancyNoArr[k];
                        }
                        this._objDataArr[k].strInHjalririaDate = string.Empty;
                        this._objDataArr[k].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// Goes from the label to a pregnancy number, from that to a first-check ID, and from that
        /// ID to the follow-up rows. A follow-up list therefore needs an existing first check for
        /// that pregnancy.
        /// </summary>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabVO = null;
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabVO);
            if (lngRes <= 0 || objInhabVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            // i receives the first-check ID from the service, and j is the position of "(" in the
            // label.
            int i;
            int j = objMD.strCreatDate.IndexOf("(");
            // Same parsing as the first-check source. For example, "ab2(B分院)" gives j = 3, then
            // "ab2", then "2", so intPregnancyNo is 2.
            int intPregnancyNo = System.Convert.ToInt32(j >= 0 ? objMD.strCreatDate.Remove(j).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // Only the return code is checked; the ID in i is used as delivered.
            lngRes = this.objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, intPregnancyNo, out i);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取产前初诊ID失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }

            // Created empty and filled by the service through the ref argument.
            System.Data.DataTable dtbAntenatalCheck = new System.Data.DataTable();
            lngRes = this.objServ2.lngGetAntepartumcheck(ref dtbAntenatalCheck, m_strInhabitantCode, i);
            // A non-positive result is reported as an error with a Hand icon. A successful call
            // with no rows gets an informational Asterisk message below. Both cancel the job.
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取产前复诊记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            if (dtbAntenatalCheck.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("当前居民尚没有填写产前复诊记录！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                blnPrint = false;
                return;
            }

            // The table is handed to the tool whole; this code does not inspect its columns.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((jalmeDor.CommunitySystem.clsBeforeBirthCounterCheckPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, dtbAntenatalCheck);
            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// Draws only after a successful m_mthBeginPrint on this instance.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // Ends the tool, then the base, as in the other sources.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// 分娩记录
    /// </summary>
    public class clsEHR_ChildBirthRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        jalmeDor.CommunitySystem.infPrintTool m_objPrintTool = null;
        private string m_strInhabitantCode;
        jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ objServ1;
        jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ objServ2;
        /// <summary>
        /// Used only in m_mthBeginPrint to load the delivery case by first-check ID; the other two
        /// services work as in the prenatal sources.
        /// </summary>
        jalmeDor.CommunityModule_MCHServer.clsPregnantManageNewServ objServ3;
        bool m_blnQF = false;
        bool blnPrint = true;

        /// <summary>
        /// The constructor creates three services here, one more than the other sources.
        /// </summary>
        public clsEHR_ChildBirthRecord(bool p_blnQF)
        {
            this.strBillName = "分娩记录";
            this.strClassName = "分娩记录";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";
            m_objPrintTool = new jalmeDor.CommunitySystem.clsChildBirthRecordPrintTool();
            this.objServ1 = (jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ));
            this.objServ2 = (jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ));
            this.objServ3 = (jalmeDor.CommunityModule_MCHServer.clsPregnantManageNewServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantManageNewServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Same pregnancy-number list as the prenatal sources, with each entry titled "分娩记录".
        /// </summary>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            string strInstitutionName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strInstitutionName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode);
            }
            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(this.m_strInhabitantCode))
            {
                string[] strPregnancyCheckNo;
                lngRes = this.objServ2.m_lngGetWomanHealCarePregnancyNo(null, this.m_strInhabitantCode, out strPregnancyCheckNo);
                if (lngRes > 0 && strPregnancyCheckNo != null && strPregnancyCheckNo.Length > 0)
                {
                    this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[strPregnancyCheckNo.Length];
                    // Computed before the loop, and only meaningful when QF is on and the name
                    // contains "分院".
                    int i = strInstitutionName.IndexOf("医院");
                    for (int k = 0; k < strPregnancyCheckNo.Length; k++)
                    {
                        this._objDataArr[k] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        this._objDataArr[k].strName = "分娩记录";
                        this._objDataArr[k].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strInstitutionName.Contains("分院"))
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyCheckNo[k] + "(" + strInstitutionName.Substring(i >= 0 ? i + 2 : 0) + ")";
                            }
                            else
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyCheckNo[k] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[k].strCreatDate = strPregnancyCheckNo[k];
                        }
                        this._objDataArr[k].strInHjalririaDate = string.Empty;
                        this._objDataArr[k].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// The delivery case is reached the same way as prenatal follow-ups: label, then pregnancy
        /// number, then first-check ID, then the case loaded by that ID.
        /// </summary>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabVO = null;
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabVO);
            if (lngRes <= 0 || objInhabVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            int i;
            int j = objMD.strCreatDate.IndexOf("(");
            // Cuts at "(", drops two leading characters and converts the rest to an int. For
            // example, "ab5" with no suffix gives j = -1, Remove(0, 2) gives "5", and
            // intPregnancyNo is 5.
            int intPregnancyNo = System.Convert.ToInt32(j >= 0 ? objMD.strCreatDate.Remove(j).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // Maps the pregnancy number to the first-check ID that the delivery case is stored
            // under.
            lngRes = this.objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, intPregnancyNo, out i);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取产前初诊ID失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            jalmeDor.CommunitySystemVO.clsParturitionCase_VO objParturitionCase;
            // The case is keyed by the first-check ID alone, without the inhabitant code. A null
            // case counts as failure even when lngRes is positive.
            lngRes = this.objServ3.m_lngGetParturitionCase(null, i, out objParturitionCase);
            if (lngRes <= 0 || objParturitionCase == null)
            {
                System.Windows.Forms.MessageBox.Show("获取分娩记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            // The tool receives the inhabitant record and the delivery case before its content is
            // built.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((jalmeDor.CommunitySystem.clsChildBirthRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, objParturitionCase);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint)
            {
                // Tool first, then base, as in every source here.
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // Ends the tool, then the base; the tool reference is kept for the next job.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// 产妇产后访视
    /// </summary>
    public class clsEHR_AfterBirthInterviewWomanRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Always a clsAfterBirthInterviewWomanPrintTool, which takes a DataTable of visit rows.
        /// </summary>
        jalmeDor.CommunitySystem.infPrintTool m_objPrintTool = null;
        private string m_strInhabitantCode;
        jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ objServ1;
        jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ objServ2;
        bool m_blnQF = false;
        bool blnPrint = true;

        /// <summary>
        /// Only p_blnQF is taken; the print tool is fixed.
        /// </summary>
        public clsEHR_AfterBirthInterviewWomanRecord(bool p_blnQF)
        {
            this.strBillName = "产妇产后访视";
            this.strClassName = "产妇产后访视";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";
            m_objPrintTool = new jalmeDor.CommunitySystem.clsAfterBirthInterviewWomanPrintTool();
            this.objServ1 = (jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ));
            this.objServ2 = (jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Lists pregnancy numbers as in the prenatal and delivery sources, with each entry titled
        /// "产妇产后访视".
        /// </summary>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            string strInstitutionName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strInstitutionName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode);
            }
            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(this.m_strInhabitantCode))
            {
                string[] strPregnancyNo;
                lngRes = this.objServ2.m_lngGetWomanHealCarePregnancyNo(null, this.m_strInhabitantCode, out strPregnancyNo);
                if (lngRes > 0 && strPregnancyNo != null && strPregnancyNo.Length > 0)
                {
                    this._objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[strPregnancyNo.Length];
                    // Same suffix rule as the other sources: the part after "医院" when the name
                    // contains "分院", otherwise "(总院)".
                    int i = strInstitutionName.IndexOf("医院");
                    for (int k = 0; k < strPregnancyNo.Length; k++)
                    {
                        this._objDataArr[k] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        this._objDataArr[k].strName = "产妇产后访视";
                        this._objDataArr[k].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strInstitutionName.Contains("分院")) 
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyNo[k] + "(" + strInstitutionName.Substring(i >= 0 ? i + 2 : 0) + ")";
                            }
                            else 
                            {
                                this._objDataArr[k].strCreatDate = strPregnancyNo[k] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[k].strCreatDate = strPregnancyNo[k];
                        }
                        this._objDataArr[k].strInHjalririaDate = string.Empty;
                        this._objDataArr[k].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// Resolves label, then pregnancy number, then first-check ID, then loads the maternal
        /// visit rows. It stops with a message at the first failure or when there are no rows.
        /// </summary>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabVO = null;
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabVO);
            if (lngRes <= 0 || objInhabVO == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            int i;
            int j = objMD.strCreatDate.IndexOf("(");
            // For example, "ab4(总院)" gives j = 3, then "ab4", then "4". The two dropped characters
            // are assumed to precede the number in every key.
            int intPregnancyNo = System.Convert.ToInt32(j >= 0 ? objMD.strCreatDate.Remove(j).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            lngRes = this.objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, intPregnancyNo, out i);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取产前初诊ID失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            System.Data.DataTable dtbPostPartum = new System.Data.DataTable();
            // The visit rows are selected by inhabitant code and the first-check ID found above.
            lngRes = this.objServ2.lngGetPostpartuminterview(ref dtbPostPartum, m_strInhabitantCode, i);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取产妇产后访视记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                blnPrint = false;
                return;
            }
            // An empty table is not an error from the service. The user gets an informational
            // message and the job prints nothing.
            if (dtbPostPartum.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("当前居民尚没有填写产妇产后访视记录！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                blnPrint = false;
                return;
            }
            // The tool is initialised, given the inhabitant record and the rows, then builds its
            // content, in that order.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((jalmeDor.CommunitySystem.clsAfterBirthInterviewWomanPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabVO, dtbPostPartum);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Skips drawing when the visit rows could not be loaded or were empty.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// Ends the tool and keeps it, so this instance can print again.
        /// </summary>
        public override void m_mthEndPrint()
        {
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }
}
