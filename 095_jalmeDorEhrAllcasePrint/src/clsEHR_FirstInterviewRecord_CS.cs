/*
 * Builds the selectable entries and the print jobs for five record kinds: antenatal first visit,
 * antenatal follow-up, postpartum visit, chronic disease management and hypertension follow-up.
 * Each kind is a subclass of clsDataBase. m_mthGetMainData turns the patient ID into a resident
 * code through clsInhabitantRecordServ, keeps that code in a field, and fills _objDataArr with one
 * clsMainData_VO per date or pregnancy value that the second service returns. m_mthBeginPrint
 * reuses the stored code and the chosen entry to load the resident and record VOs, hands them to
 * the class's print tool and sets blnPrint, which m_mthPrintPage checks before drawing. So
 * m_mthGetMainData must run before m_mthBeginPrint, and a failed service call shows a message box
 * and turns off page output.
 */
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_HealthRecordSVC;
using System;
using System.Collections.Generic;
using jalmeDor.CommunityModule_MCHServer;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunityModule_ChronicDiseasesServer;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 背册
    /// </summary>
    public class clsEHR_FirstInterviewRecord_CS : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Set once in the constructor to clsFirstInterviewRecordPrintTool_SB, and m_mthBeginPrint
        /// casts it back to that type. The cast works only because both places name the same class.
        /// </summary>
        private CommunitySystem.infPrintTool m_objPrintTool = null;//个性化打印对象,增加个性化打印功能
        /// <summary>
        /// Written by m_mthGetMainData and read by m_mthBeginPrint, so it always holds the resident
        /// of the last list load. If printing starts before any load, it passes null to the
        /// service.
        /// </summary>
        private string m_strInhabitantCode;//居民编码
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;
        private bool m_blnQF = false;
        /// <summary>
        /// p_blnQF switches on the branch-aware lookup and the hjalriria tag appended to each
        /// entry's date.
        /// </summary>
        public clsEHR_FirstInterviewRecord_CS(bool p_blnQF)
        {
            strBillName = "产前初诊";
            strClassName = "产前初诊";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            // The tool object lives as long as this instance, and every print run reinitialises it
            // in m_mthBeginPrint.
            m_objPrintTool = new clsFirstInterviewRecordPrintTool_SB();
            // Both services come from the shared object generator and are cast to their concrete
            // types. A different returned type would throw InvalidCastException here, in the
            // constructor.
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        #region 打印控制
        /// <summary>
        /// Set to true at the start of m_mthBeginPrint and cleared at any failed step there.
        /// m_mthPrintPage draws nothing while it is false.
        /// </summary>
        private bool blnPrint = true;
        #endregion

        #region 获取信息
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            //获取居民编码
            string m_str电子健康档案ID = "";
            long lngRes = 0;
            if (m_blnQF)
            {
                // Only this lookup also returns the health record ID that carries the hjalriria
                // name. In the other mode that ID stays empty and no branch tag is added.
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out m_str电子健康档案ID);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // An empty code counts as no resident found. In that case no entries are built, and
            // _objDataArr stays null.
            _objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strDateList = null;

                // Each returned date string becomes one entry, in the order the service gives
                // them.
                lngRes = objServ2.m_lngGetFirstInterviewCheckDateList(null, m_strInhabitantCode, out strDateList);
                if (lngRes > 0 && strDateList != null && strDateList.Length > 0)
                {
                    // The array is sized to the date list, so index i of the entries matches index
                    // i of the dates.
                    _objDataArr = new clsMainData_VO[strDateList.Length];
                    // Computed once outside the loop, because the record ID is the same for every
                    // entry. Example: for an ID "A医院B分院", IndexOf gives 1, so the suffix starts at
                    // index 3 and is "B分院". If "医院" is absent, the whole ID is used. In the non-QF
                    // mode the ID is empty and the result is -1.
                    int m_int医院 = m_str电子健康档案ID.IndexOf("医院");
                    for (int i = 0; i < strDateList.Length; i++)
                    {

                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "产前初诊";
                        // Every entry carries the same patient ID, so only strCreatDate tells the
                        // entries apart.
                        _objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            // The branch name is shown only when the record ID contains "分院".
                            // Otherwise the entry is tagged as the main hjalriria.
                            if (m_str电子健康档案ID.Contains("分院"))
                            {
                                // Example: date "2013-04-03" with ID "A医院B分院" gives
                                // "2013-04-03(B分院)". m_mthBeginPrint cuts at the first "(" to get
                                // the plain date back.
                                _objDataArr[i].strCreatDate = strDateList[i] + "(" + (m_str电子健康档案ID.Substring(m_int医院 >= 0 ? m_int医院 + 2 : 0)) + ")";
                            }
                            else
                            {
                                _objDataArr[i].strCreatDate = strDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            _objDataArr[i].strCreatDate = strDateList[i];
                        }

                        // These two fields are set to empty strings for every entry. Only the
                        // name, ID and date carry data for this record kind.
                        _objDataArr[i].strInHjalririaDate = "";
                        _objDataArr[i].strOperator = "";
                    }
                }
            }
            // The array is complete before the base call. When no resident or no date is found, it
            // is still null at this point.
            return base.m_mthGetMainData(objP);
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Reset first, so a failure in an earlier print run does not block this one.
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民信息VO
            clsInhabitantRecord_VO objInhabitant = null;
            // Uses the code stored by the last m_mthGetMainData, not objMD.strID, so the selected
            // entry must come from that same load.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitant);
            if (lngRes <= 0 || objInhabitant == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            //获取产前初诊记录VO
            
            
            clsFirstInterviewRecord_VO objCentent = null;
            
            // Example: "2013-04-03(总院)" has "(" at index 10, and Remove(10) leaves "2013-04-03". A
            // date with no suffix, as in the non-QF mode, has no "(" and is passed whole.
            int m_int = objMD.strCreatDate.IndexOf("(");//原格式：2013-04-03(总院)
            lngRes = objServ2.m_lngGetFirstInterviewRecordByCheckDate(null, m_strInhabitantCode, m_int >= 0 ? objMD.strCreatDate.Remove(m_int) : objMD.strCreatDate, out objCentent);
            if (lngRes <= 0 || objCentent == null)
            {
                MessageBox.Show("获取产前初诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // The order matters. The tool is initialised, then given the resident and the record,
            // then asked to lay out its content, all before the first page event.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((clsFirstInterviewRecordPrintTool_SB)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objCentent);
            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// The tool draws the page first and the base class second. Both are skipped when setup
        /// failed.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint == true)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// 打印结束调用方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            // The tool's own end step runs first, and then the base cleanup.
            m_objPrintTool.m_mthEndPrint(null);
            // Neither step checks blnPrint, so the end steps run even when m_mthBeginPrint stopped
            // early.
            base.m_mthEndPrint();
        }
        #endregion
    }

    /// <summary>
    /// 背册
    /// </summary>
    public class clsEHR_AgainInterviewRecord_CS : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Set to clsAgainInterviewRecordPrintTool_SB, which m_mthBeginPrint casts back to that
        /// type.
        /// </summary>
        private CommunitySystem.infPrintTool m_objPrintTool = null;//个性化打印对象,增加个性化打印功能
        private string m_strInhabitantCode;//居民编码
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;


        /// <summary>
        /// Here the flag only chooses which resident lookup runs. Entries get a fixed "(孕次)"
        /// suffix, not a branch tag.
        /// </summary>
        private bool m_blnQF = false;
        public clsEHR_AgainInterviewRecord_CS(bool p_blnQF)
        {
            strBillName = "产前复诊";
            strClassName = "产前复诊";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = new clsAgainInterviewRecordPrintTool_SB();
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        #region 打印控制
        private bool blnPrint = true;
        private long m_lngPrintType = 0;
        #endregion

        #region 获取信息
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            //获取居民编码
            string m_str电子健康档案ID = "";
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out m_str电子健康档案ID);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            _objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                DataTable dt = null;
                // Unlike the date-list lookups, this one fills a DataTable. Only its first column
                // is read, and each row gives one entry.
                lngRes = objServ2.lngGetPregnancynoGB(ref dt, m_strInhabitantCode);

                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    _objDataArr = new clsMainData_VO[dt.Rows.Count];
                    int m_int医院 = m_str电子健康档案ID.IndexOf("医院");

                    
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "产前复诊";
                        _objDataArr[i].strID = objP.strPatientID;
                        // Example: a first-column value of 2 gives the label "2(孕次)" and the
                        // remark "2". The label is for display, and the remark is what
                        // m_mthBeginPrint reads back.
                        _objDataArr[i].strCreatDate = dt.Rows[i][0].ToString() + "(孕次)";

                        // The raw value is kept apart from the label, so no suffix has to be
                        // stripped later.
                        _objDataArr[i].strRemark = dt.Rows[i][0].ToString();
                        _objDataArr[i].strInHjalririaDate = "";
                        _objDataArr[i].strOperator = "";
                        
                    }

                    
                }
            }
            return base.m_mthGetMainData(objP);
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //上面获取居民编码
            //获取居民信息VO
            clsInhabitantRecord_VO objInhabitant = null;
            // Depends on m_strInhabitantCode from the last m_mthGetMainData, just like the other
            // record classes.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitant);
            if (lngRes <= 0 || objInhabitant == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            //获取产前复诊

            clsAgainInterviewRecord_VO[] objCentent = null;
            List<clsAgainInterviewRecord_VO> objtemp = null;

            // The remark must parse as an Int32. Convert.ToInt32 throws FormatException on text
            // such as "2(孕次)" and returns 0 for null.
            lngRes = objServ2.m_lngGetAgainInterviewRecordSB(null, m_strInhabitantCode, Convert.ToInt32(objMD.strRemark), out objCentent);
            // With a positive result and a null or empty array, tool setup is skipped and no
            // message is shown.
            if (lngRes > 0)
            {
                if (objCentent != null && objCentent.Length > 0)
                {

                    // The array is copied into a List for m_mthSetPrintInfo. All records of the
                    // chosen pregnancy go into one print job.
                    objtemp = new List<clsAgainInterviewRecord_VO>();
                    for (int i = 0; i < objCentent.Length; i++)
                    {
                        objtemp.Add(objCentent[i]);
                    }

                    // Same order as the other classes: initialise, set the data, then lay out the
                    // content.
                    m_objPrintTool.m_mthInitPrintTool(null);
                    ((clsAgainInterviewRecordPrintTool_SB)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objtemp);
                    m_objPrintTool.m_mthInitPrintContent();
                }
            }
            else
            {
                MessageBox.Show("获取产前复诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
        }

        /// <summary>
        /// Drawing is gated by blnPrint, just like the other record classes.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint == true)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// 打印结束调用方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            // The tool's end step runs before the base cleanup, whatever blnPrint holds.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
        #endregion
    }

    //产后访视背册
    /// <summary>
    /// 背册
    /// </summary>
    public class clsEHR_PostpartumInterviewRecord_CS : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        /// <summary>
        /// Set to clsPostpartumInterviewRecordPrintTool_SB, which m_mthBeginPrint casts back to
        /// that type.
        /// </summary>
        private CommunitySystem.infPrintTool m_objPrintTool = null;//个性化打印对象,增加个性化打印功能
        private string m_strInhabitantCode;//居民编码
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;
        private bool m_blnQF = false;
        public clsEHR_PostpartumInterviewRecord_CS(bool p_blnQF)
        {
            strBillName = "产后访视";
            strClassName = "产后访视";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = new clsPostpartumInterviewRecordPrintTool_SB();
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        #region 打印控制
        private bool blnPrint = true;
        #endregion

        #region 获取信息
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            //获取居民编码
            string m_str电子健康档案ID = "";
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out m_str电子健康档案ID);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            _objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strDateList = null;

                // Loads the postpartum visit dates. The entries below are built with the same
                // suffix rule as in the antenatal first-visit class.
                lngRes = objServ2.m_lngGetPostpartumInterviewCheckDateList(null, m_strInhabitantCode, out strDateList);
                if (lngRes > 0 && strDateList != null && strDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strDateList.Length];
                    // -1 when no "医院" is in the ID. The Substring below then starts at index 0 and
                    // uses the whole ID.
                    int m_int医院 = m_str电子健康档案ID.IndexOf("医院");
                    for (int i = 0; i < strDateList.Length; i++)
                    {

                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "产后访视";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (m_str电子健康档案ID.Contains("分院"))
                            {
                                // Example: date "2013-05-10" with ID "A医院B分院" gives
                                // "2013-05-10(B分院)".
                                _objDataArr[i].strCreatDate = strDateList[i] + "(" + (m_str电子健康档案ID.Substring(m_int医院 >= 0 ? m_int医院 + 2 : 0)) + ")";
                            }
                            else
                            {
                                _objDataArr[i].strCreatDate = strDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            _objDataArr[i].strCreatDate = strDateList[i];
                        }

                        _objDataArr[i].strInHjalririaDate = "";
                        _objDataArr[i].strOperator = "";
                    }
                }
            }
            // _objDataArr stays null when no resident or no dates were found.
            return base.m_mthGetMainData(objP);
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Reset before any lookup, so an earlier failure does not carry over.
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //上面获取居民编码
            //获取居民信息VO
            clsInhabitantRecord_VO objInhabitant = null;
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitant);
            if (lngRes <= 0 || objInhabitant == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            //获取产后访视记录VO
            clsPostpartuminterviewGB_VO objCentent = null;
            // The date is cut at the first "(", so both a branch suffix and "(总院)" are removed
            // before the lookup.
            int m_int = objMD.strCreatDate.IndexOf("(");//原格式：2013-04-03(总院)
            // The record is loaded as clsPostpartuminterviewGB_VO, matched by the resident code
            // and the plain check date.
            lngRes = objServ2.m_lngGetPostpartumInterviewRecordGBByCheckDate(null, m_strInhabitantCode, m_int >= 0 ? objMD.strCreatDate.Remove(m_int) : objMD.strCreatDate, out objCentent);
            if (lngRes <= 0 || objCentent == null)
            {
                MessageBox.Show("获取产后访视记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // The tool is initialised, given the resident and the visit, and then lays out its
            // content.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((clsPostpartumInterviewRecordPrintTool_SB)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objCentent);
            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// Nothing is drawn when any lookup in m_mthBeginPrint failed.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint == true)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// 打印结束调用方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            // Called whether or not setup finished.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
        #endregion
    }

    /// <summary>
    /// 慢病管理背册
    /// </summary>
    public class clsEHR_ChronicDiseasesManagement : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
      
        /// <summary>
        /// Sets only the bill name, class name and image index. strParentNodeName is not set here,
        /// unlike in the other four classes.
        /// </summary>
        public clsEHR_ChronicDiseasesManagement()
        {
            strBillName = "慢病管理";
            strClassName = "慢病管理";
            _ImageIndex = 1;
        }

      

        #region 获取信息
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            // An empty array, not null, so this node offers no entries. The other classes leave
            // null when nothing is found.
            _objDataArr = new clsMainData_VO[0];
            return base.m_mthGetMainData(objP);
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Every print step here only forwards to the base class. No tool or service is held.
            base.m_mthBeginPrint(objMD, pdc);
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            base.m_mthPrintPage(e);
        }

        /// <summary>
        /// 打印结束调用方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
        #endregion
    }

    /// <summary>
    /// 高血压随访记录背册
    /// </summary>
    public class clsEHR_HypertensionVisitRecord : jalmeDor.Base.PatientReport.Gui.clsDataBase
    {
        private CommunitySystem.infPrintTool m_objPrintTool = null;//个性化打印对象,增加个性化打印功能
        private string m_strInhabitantCode;//居民编码
        private clsInhabitantRecordServ objServ1;
        /// <summary>
        /// Here the second service is clsChrInBasServ, which supplies the hypertension visits and
        /// their drug rows.
        /// </summary>
        private clsChrInBasServ objServ2;
        private bool m_blnQF = false;

        /// <summary>
        /// Kept so that m_mthBeginPrint picks the fetch path and the cast that match the tool
        /// chosen in the constructor.
        /// </summary>
        private string m_strPrintFormatType = "";
        public clsEHR_HypertensionVisitRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            strBillName = "高血压随访记录";
            strClassName = "高血压随访记录";
            _ImageIndex = 1;
            strParentNodeName = "慢病管理";

            // Only "0" and "2" are matched exactly. Any other value, null and empty included,
            // selects the _GB tool.
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsGXYVisitRecordPrintTool_GF();
            }
            else if (p_strPrintFormatType == "2")
            {
                m_objPrintTool = new clsGXYVisitRecordPrintTool_CS();
            }
            else
            {
                m_objPrintTool = new clsGXYVisitRecordPrintTool_GB();
            }
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsChrInBasServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsChrInBasServ));
            m_blnQF = p_blnQF;
            m_strPrintFormatType = p_strPrintFormatType;
        }

        #region 打印控制
        private bool blnPrint = true;
        #endregion

        #region 获取信息
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            //获取居民编码
            string m_str电子健康档案ID = "";
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out m_str电子健康档案ID);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            _objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                //获取随访日期
                string[] strVisitDateList = null;
                // Each visit date becomes one entry, with a branch suffix in QF mode, built the
                // same way as in the other date-based classes.
                lngRes = objServ2.m_lngGetGXYVisitDateList(null, m_strInhabitantCode, out strVisitDateList);
                if (lngRes > 0 && strVisitDateList != null && strVisitDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strVisitDateList.Length];
                    int m_int医院 = m_str电子健康档案ID.IndexOf("医院");
                    for (int i = 0; i < strVisitDateList.Length; i++)
                    {

                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "高血压随访记录";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (m_str电子健康档案ID.Contains("分院"))
                            {
                                // Example: date "2014-01-02" with ID "A医院B分院" gives
                                // "2014-01-02(B分院)".
                                _objDataArr[i].strCreatDate = strVisitDateList[i] + "(" + (m_str电子健康档案ID.Substring(m_int医院 >= 0 ? m_int医院 + 2 : 0)) + ")";
                            }
                            else
                            {
                                _objDataArr[i].strCreatDate = strVisitDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            _objDataArr[i].strCreatDate = strVisitDateList[i];
                        }

                        _objDataArr[i].strInHjalririaDate = "";
                        _objDataArr[i].strOperator = "";
                    }
                }
            }
            // The entry array is ready before the base call, or still null.
            return base.m_mthGetMainData(objP);
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Reset so that only this run's failures stop drawing.
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民信息VO
            clsInhabitantRecord_VO objInhabitant = null;
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitant);
            if (lngRes <= 0 || objInhabitant == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            //获取高血压随访记录VO
            if (m_strPrintFormatType == "0")
            {
                clsGXYVisitRecordVO objCentent = null;
                int m_int = objMD.strCreatDate.IndexOf("(");//原格式：2013-04-03(总院)
                // In this path only the selected visit is loaded, by the date with its suffix
                // removed.
                lngRes = objServ2.m_lngGetGXYVisitRecordByVisitDate(null, m_strInhabitantCode, m_int >= 0 ? objMD.strCreatDate.Remove(m_int) : objMD.strCreatDate, out objCentent);
                if (lngRes <= 0 || objCentent == null)
                {
                    MessageBox.Show("获取高血压随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }

                //获取用药记录
                clsVisitRecordDrugVO[] objArr = null;
                // Drug rows are fetched by the SEQID of the visit just loaded, passed as a string.
                lngRes = objServ2.m_lngGetGXYVisitRecordEidtDrug(null, m_strInhabitantCode, objCentent.m_lngSEQID_INT.ToString(), ref objArr);
                // Only a non-positive result stops printing. A null or empty drug array just gives
                // an empty list.
                if (lngRes <= 0)
                {
                    MessageBox.Show("获取高血压随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
                List<clsVisitRecordDrugVO> objlstDrug = new List<clsVisitRecordDrugVO>();
                if (objArr != null && objArr.Length > 0)
                {
                    for (int i = 0; i < objArr.Length; i++)
                    {
                        objlstDrug.Add(objArr[i]);
                    }
                }

                // The tool receives the resident, the one visit and its drug list, and is then
                // laid out.
                m_objPrintTool.m_mthInitPrintTool(null);
                ((clsGXYVisitRecordPrintTool_GF)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objCentent, objlstDrug);
                m_objPrintTool.m_mthInitPrintContent();
            }
            else if (m_strPrintFormatType == "2")
            {
                // This path ignores the selected entry's date. It loads every hypertension visit
                // of the resident, and then all their drug rows in one call.
                clsGXYVisitRecordVO[] objCentent = null;
                if (objServ2.m_lngGetGXYVisitRecord(null, m_strInhabitantCode, out objCentent) > 0)
                {
                    // With a positive result but no visits, tool setup is skipped and no message
                    // is shown.
                    if (objCentent != null && objCentent.Length > 0)
                    {
                        clsVisitRecordDrugVO[] objAllCentent = null;
                        // A failed drug fetch stops printing, even though the visits were loaded.
                        if (objServ2.m_lngGetAllGXYVisitRecordDrug(null, m_strInhabitantCode, out objAllCentent) <= 0)
                        {
                            MessageBox.Show("获取高血压随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnPrint = false;
                            return;
                        }

                        // The visits are copied into a list in service order, and the full drug
                        // array is passed alongside without any grouping.
                        List<clsGXYVisitRecordVO> objlstvisitcontent = new List<clsGXYVisitRecordVO>();
                        for (int i = 0; i < objCentent.Length; i++)
                        {
                            objlstvisitcontent.Add(objCentent[i]);
                        }
                        m_objPrintTool.m_mthInitPrintTool(null);
                        ((clsGXYVisitRecordPrintTool_CS)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objlstvisitcontent, objAllCentent);
                        m_objPrintTool.m_mthInitPrintContent();
                    }
                }
                else
                {
                    MessageBox.Show("获取高血压随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
            }
            else
            {
                // Same steps as the "2" path. Only the tool type in the cast below differs.
                clsGXYVisitRecordVO[] objCentent = null;
                if (objServ2.m_lngGetGXYVisitRecord(null, m_strInhabitantCode, out objCentent) > 0)
                {
                    if (objCentent != null && objCentent.Length > 0)
                    {
                        clsVisitRecordDrugVO[] objAllCentent = null;
                        if (objServ2.m_lngGetAllGXYVisitRecordDrug(null, m_strInhabitantCode, out objAllCentent) <= 0)
                        {
                            MessageBox.Show("获取高血压随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnPrint = false;
                            return;
                        }

                        List<clsGXYVisitRecordVO> objlstvisitcontent = new List<clsGXYVisitRecordVO>();
                        for (int i = 0; i < objCentent.Length; i++)
                        {
                            objlstvisitcontent.Add(objCentent[i]);
                        }
                        // Initialise, set the data, then lay out the content, before the first
                        // page event.
                        m_objPrintTool.m_mthInitPrintTool(null);
                        ((clsGXYVisitRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(objInhabitant, objlstvisitcontent, objAllCentent);
                        m_objPrintTool.m_mthInitPrintContent();
                    }
                }
                else
                {
                    MessageBox.Show("获取高血压随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Nothing is drawn while blnPrint is false, whichever of the three tools is in use.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (blnPrint == true)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// 打印结束调用方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            // Uses the same infPrintTool calls for all three tools, so no cast is needed here.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
        #endregion
    }
}
