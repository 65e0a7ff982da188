/*
 * Copies patient identity details from the records under a source check number onto the records
 * under a destination check number, for one pair of numbers or for a numbered range. The form
 * arrives through Set_GUI_Apperance, and GetInitInfo then fills the two device pickers.
 * m_mthCopyInfo resets the shared result list and counter, then calls ChangeApplicaition once per
 * pair. Each call queries both sides for the days picked on the form, asks the user about
 * duplicate or missing records, and appends edited copies of destination records to
 * m_lstSampleInfoArr. If no pair was cancelled, all gathered records go to the domain object in
 * one insert call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.Opr.ReportPut.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 结果复制 Controller
    /// </summary>
    internal class clsCtl_ReportCopy : clsController_Base
    {
        /// <summary>
        /// 结果复制 窗体
        /// </summary>
        private frmReportCopy m_objViewer = null;

        /// <summary>
        /// Stores the form cast to frmReportCopy. GetInitInfo and ChangeApplicaition read its
        /// controls through m_objViewer, which is null until this runs, so this must come first. A
        /// form of another type throws InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmReportCopy)frmMDI_Child_Base_in;

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 设备表
        /// </summary>
        internal DataTable m_dtDevice = null; 

        /// <summary>
        /// 结果复制Dcl
        /// </summary>
        private clsDcl_ReportCopy m_objDomain = null;

        /// <summary>
        /// Number of destination records queued across all pairs of the latest run. It is reset at
        /// the start of m_mthCopyInfo and raised once per queued record in ChangeApplicaition.
        /// </summary>
        internal int intCopy = 0;

        /// <summary>
        /// Set only after a successful insert, to the records that were inserted; otherwise it
        /// keeps the value from an earlier run.
        /// </summary>
        internal clsLISSampleInfo_VO[] m_objSampleInfo = null; //病人样本信息

        /// <summary>
        /// Records gathered by ChangeApplicaition for the current run. m_mthCopyInfo recreates the
        /// list, so calling ChangeApplicaition before any m_mthCopyInfo call fails on the null
        /// list.
        /// </summary>
        internal List<clsLISSampleInfo_VO> m_lstSampleInfoArr = null;

        public clsCtl_ReportCopy()
        {
            m_objDomain = new clsDcl_ReportCopy();
        }

        /// <summary>
        /// Loads the device table and binds a copy of it to each device picker. If the query result
        /// is not positive, both pickers stay unbound.
        /// </summary>
        public void GetInitInfo()
        {
            long lngRes = 0L;

            string strColumns = null;

            //获取所有的设备信息
            lngRes = m_objDomain.m_lngQueryDevice(strColumns, out m_dtDevice);
            if (lngRes > 0)
            {
                #region 加载所有的设备信息到ComboBoxEdit里

                DataRow measureRow = null;

                // Each picker gets its own copy with a blank first row. m_dtDevice itself never
                // holds the blank row, and the two pickers do not share one binding position,
                // which two controls bound to the same table on one form would.
                DataTable dtTmp1 = m_dtDevice.Copy();

                measureRow = dtTmp1.NewRow();

                measureRow["deviceid_chr"] = "";
                measureRow["devicename_vchr"] = "";
                dtTmp1.Rows.InsertAt(measureRow, 0);

                this.m_objViewer.m_cboFromDevice.ValueMember = "deviceid_chr";

                this.m_objViewer.m_cboFromDevice.DisplayMember = "devicename_vchr";

                this.m_objViewer.m_cboFromDevice.DataSource = dtTmp1;

                DataRow measureRow2 = null;

                DataTable dtTmp2 = m_dtDevice.Copy();

                measureRow2 = dtTmp2.NewRow();

                measureRow2["deviceid_chr"] = "";
                measureRow2["devicename_vchr"] = "";

                dtTmp2.Rows.InsertAt(measureRow2, 0);

                this.m_objViewer.m_cboToDevice.ValueMember = "deviceid_chr";

                this.m_objViewer.m_cboToDevice.DisplayMember = "devicename_vchr";

                this.m_objViewer.m_cboToDevice.DataSource = dtTmp2;
                #endregion
            }
        }

        /// <summary>
        /// 结果复制
        /// </summary>
        /// <param name="p_blnAppType">复制类型</param>
        /// <param name="p_strAppFromNo">初始验单号</param>
        /// <param name="p_strAppToNo">目的验单号</param>
        public void m_mthCopyInfo(bool p_blnAppType,
            string p_strAppFromNo, string p_strAppFormFNo, string p_strAppFormToNo,
            string p_strAppToNo,string p_strAppToFormNo,string p_strAppToToNo)
        {
            // Cancel flag for the whole run; true means nothing is inserted. Range mode sets it
            // false before its loop and single mode overwrites it, so after those steps it is true
            // only when a pair was cancelled.
            bool blnCopySure = true;

            bool blnCopy = false;

            long lngRes = 0L;

            intCopy = 0;

            // A new list for each run, so records from an earlier run are never inserted again.
            m_lstSampleInfoArr = new List<clsLISSampleInfo_VO>();
            
            if (p_blnAppType)
            {
                // Range mode needs all four range bounds. If any is null or empty, the method
                // returns with nothing queried and an empty list. The single-number arguments are
                // not used in this mode.
                if (string.IsNullOrEmpty(p_strAppFormFNo) || string.IsNullOrEmpty(p_strAppFormToNo) || string.IsNullOrEmpty(p_strAppToFormNo) || string.IsNullOrEmpty(p_strAppToToNo))
                {
                    return;
                }

                int intAppFormF = 0;

                int intAppFormT = 0;

                int intAppToF = 0;

                int intAppToT = 0;

                int total = 0;

                string strFroNU = null;

                string strToNU = null;

                // Convert.ToInt32 throws FormatException for non-numeric text.
                intAppFormF = Convert.ToInt32(p_strAppFormFNo);
                intAppFormT = Convert.ToInt32(p_strAppFormToNo);

                intAppToF = Convert.ToInt32(p_strAppToFormNo);
                intAppToT = Convert.ToInt32(p_strAppToToNo);

                // The pair count comes from the source range only. Source 5 to 7 gives 3 pairs,
                // and the destination end bound is overwritten in the loop, so with destination
                // start 10 the pairs are 5→10, 6→11, 7→12. If the source end is below its start,
                // total is zero or less, the loop never runs and nothing is inserted.
                total = intAppFormT - intAppFormF + 1;

                blnCopySure = false;

                for (int i = 0; i < total; i++)
                {
                    intAppFormT = intAppFormF + i;

                    intAppToT = intAppToF + i;

                    // Numbers up to 1000 are padded to at least three digits, so 7 becomes "007"
                    // and 42 becomes "042". Larger numbers are used as they are.
                    if (intAppFormT > 1000)
                    {
                        strFroNU = intAppFormT.ToString();
                    }
                    else
                    {
                        strFroNU = intAppFormT.ToString("000");
                    }
                    if (intAppToT > 1000)
                    {
                        strToNU = intAppToT.ToString();
                    }
                    else
                    {
                        strToNU = intAppToT.ToString("000");
                    }

                    // The first out value is the pair's cancel flag and the second its copy flag.
                    // A cancel on any pair stops the run; the copy flag holds if any pair allows it.
                    bool blnPairCancel;
                    bool blnPairSure;
                    this.ChangeApplicaition(strFroNU, strToNU, out blnPairCancel, out blnPairSure);
                    if (blnPairCancel)
                    {
                        blnCopySure = true;
                        break;
                    }
                    if (blnPairSure)
                    {
                        blnCopy = true;
                    }
                }
            }
            else
            {
                // Single mode takes the out values in the same order as the range loop: the cancel
                // flag lands in blnCopySure and the copy flag in blnCopy.
                this.ChangeApplicaition(p_strAppFromNo, p_strAppToNo, out blnCopySure, out blnCopy);
            }

            //复制病人信息
            //添加
            if (blnCopySure) { }
            else
            {
                // Reached only when no pair was cancelled; after a cancel, records that earlier
                // pairs already queued are dropped with the rest. lngRes is reset so the success
                // message depends only on the insert call.
                lngRes = 0L;

                clsLISSampleInfo_VO[] objSample = null;

                #region 添加
                if (blnCopy)
                {
                    // The copy flag can be set while nothing was queued, for example when every
                    // destination record was deleted or had m_intFORM_INT of 0. The list is
                    // therefore checked before inserting.
                    if ((m_lstSampleInfoArr != null) && (m_lstSampleInfoArr.Count > 0))
                    {
                        objSample = m_lstSampleInfoArr.ToArray();

                        // All records queued by every pair go to the domain object in a single
                        // insert call.
                        lngRes = m_objDomain.m_lngInsertAppliciation(objSample);
                    }
                }
                #endregion

                if (lngRes > 0L)
                {

                    MessageBox.Show("复制病人信息成功，请注意核对信息", "复制病人信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Updated only when the insert reports a result above 0.
                    m_objSampleInfo = m_lstSampleInfoArr.ToArray();
                }
            }
        }

        /// <summary>
        /// 复制验单过程
        /// </summary>
        /// <param name="p_strAppFormNo">初始验单号</param>
        /// <param name="p_strAppToNo">目的验单号</param>
        /// <param name="p_blnCopy">是否复制</param>
        /// <param name="p_blnSure">是否复制</param>
        public void ChangeApplicaition(string p_strAppFormNo, string p_strAppToNo,
            out bool p_blnCopy, out bool p_blnSure)
        {
            long lngRes = 0L;

            // Defaults are no cancel and copy allowed. p_blnCopy becomes true only when the user
            // presses Cancel in one of the dialogs below. p_blnSure becomes false only when one
            // side has no records.
            p_blnCopy = false;
            p_blnSure = true;

            clsLISSampleInfo_VO[] objSampleFrom = null;

            clsLISSampleInfo_VO[] objSampleTo = null;

            clsLisReportCopyQueryVO objQueryVO = new clsLisReportCopyQueryVO();

            objQueryVO.m_strInitialCheckNo = p_strAppFormNo;
            // Each side is searched over the whole day picked on the form, from 00:00:00 to
            // 23:59:59. In range mode every pair uses the same two days.
            objQueryVO.m_strInitialDateBegin = m_objViewer.m_dtFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
            objQueryVO.m_strInitialDateEnd = m_objViewer.m_dtFromDate.Value.ToString("yyyy-MM-dd 23:59:59");

            objQueryVO.m_strAimCheckNo = p_strAppToNo;
            objQueryVO.m_strAimDateBegin = m_objViewer.m_dtToDate.Value.ToString("yyyy-MM-dd 00:00:00");
            objQueryVO.m_strAimDateEnd = m_objViewer.m_dtToDate.Value.ToString("yyyy-MM-dd 23:59:59");

            //查询病人信息
            lngRes = m_objDomain.m_lngQueryPatientInfo(objQueryVO, out objSampleFrom, out objSampleTo);

            // If the query result is not positive but both arrays come back non-null, no branch
            // below runs. No message is shown, the defaults stand and the pair adds no records.
            if (lngRes > 0L && objSampleFrom != null && objSampleTo != null)
            {
                #region 是否有重复的验单

                // More than one record on either side asks the user. OK goes on with all of them;
                // Cancel sets the cancel flag and ends the call.
                if (objSampleFrom.Length > 1)
                {
                    bool flag = MessageBox.Show(
                        "初始验单" + p_strAppFormNo + "查询出的病人不只一个，是否继续复制？", "复制病人信息提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;

                    if (flag == false)
                    {
                        p_blnCopy = true;
                        return;
                    }
                }
                if (objSampleTo.Length > 1)
                {

                    bool flag = MessageBox.Show(
                        "目的验单" + p_strAppToNo + "查询出的病人不只一个，是否继续复制？", "复制病人信息提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;

                    if (flag == false)
                    {
                        p_blnCopy = true;
                        return;
                    }

                }
                #endregion

                if (objSampleFrom.Length != 0 && objSampleTo.Length != 0)
                {
                    p_blnSure = true;

                    clsLISSampleInfo_VO objSampleTemp = null;

                    // Only the first source record supplies patient details, even when several
                    // were found and the user chose to continue.
                    clsLISSampleInfo_VO objSampleFromTemp = new clsLISSampleInfo_VO();

                    ((clsLISSampleInfo_VO)objSampleFrom[0]).m_mthCopyTo((clsLISSampleInfo_VO)objSampleFromTemp);

                    DateTime dtmNow = DateTime.Now;
                    //复制信息
                    for (int i = 0; i < objSampleTo.Length; i++)
                    {
                        // Edits go to a new object filled by m_mthCopyTo, not to the array entry
                        // the query returned.
                        objSampleTemp = new clsLISSampleInfo_VO();

                        ((clsLISSampleInfo_VO)objSampleTo[i]).m_mthCopyTo(objSampleTemp);

                        if (clsLISSampleInfo_VO.Lis_Report_Type.Delete == objSampleTemp.m_enuSampleStatus)
                        {
                            //已作废报告忽略复制
                            continue;
                        }
                        // Records with m_intFORM_INT of 0 are also skipped and not counted in
                        // intCopy.
                        if (0 == objSampleTemp.m_intFORM_INT)
                        {
                            continue;
                        }

                        // Identity, birth date, requesting department and staff, inpatient number,
                        // bed, sample state and summary come from the source record. Fields not
                        // set here keep the destination record's own values.
                        objSampleTemp.m_strPATIENT_NAME_VCHR = objSampleFromTemp.m_strPATIENT_NAME_VCHR;
                        objSampleTemp.m_strPATIENTCARDID_CHR = objSampleFromTemp.m_strPATIENTCARDID_CHR;
                        objSampleTemp.m_strPATIENTID_CHR = objSampleFromTemp.m_strPATIENTID_CHR;
                        objSampleTemp.m_strPEPATIENTID_CHR = objSampleFromTemp.m_strPEPATIENTID_CHR;
                        objSampleTemp.m_strSEX_CHR = objSampleFromTemp.m_strSEX_CHR;
                        if ((!string.IsNullOrEmpty(objSampleTemp.m_strAgeReferenceDate))
                            && (!string.IsNullOrEmpty(objSampleFromTemp.m_strBirthDate))
                            && (0 == objSampleTemp.m_intFORM_INT))
                        {
                            dtmNow = DateTime.Parse(objSampleTemp.m_strAgeReferenceDate);  //工作日自动生成的年龄计算时间参考
                            objSampleTemp.m_strAGE_CHR = clsCalculateAge.m_strCalAge(
                                objSampleFromTemp.m_strBirthDate, dtmNow, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                        else
                        {
                            objSampleTemp.m_strAGE_CHR = objSampleFromTemp.m_strAGE_CHR;
                        }
                        objSampleTemp.m_strBirthDate = objSampleFromTemp.m_strBirthDate;

                        objSampleTemp.m_strAPPL_DEPTID_CHR = objSampleFromTemp.m_strAPPL_DEPTID_CHR;
                        objSampleTemp.m_strAPPL_EMPID_CHR = objSampleFromTemp.m_strAPPL_EMPID_CHR;
                        objSampleTemp.m_strINPATIENTID_CHR = objSampleFromTemp.m_strINPATIENTID_CHR;
                        objSampleTemp.m_strBEDNO_CHR = objSampleFromTemp.m_strBEDNO_CHR;
                        // The check number becomes the destination number passed in; in range mode
                        // that is the formatted string, such as "010".
                        objSampleTemp.m_strCheckNO = p_strAppToNo;
                        objSampleTemp.m_strSAMPLESTATE_VCHR = objSampleFromTemp.m_strSAMPLESTATE_VCHR;
                        objSampleTemp.m_strSummary_vchr = objSampleFromTemp.m_strSummary_vchr;

                        intCopy++;

                        m_lstSampleInfoArr.Add(objSampleTemp);
                    }


                }
                else if (objSampleFrom.Length == 0)
                {
                    // Source side empty: OK marks this pair as not copyable and lets a range run
                    // go on to the next pair. Cancel also sets the cancel flag, so the whole run
                    // stops. When both sides are empty, only this message is shown.
                    bool flag = MessageBox.Show("初始验单" + p_strAppFormNo + "号没有该病人信息或目的检验单" + p_strAppToNo + "已审核，请重新输入", "复制病人信息提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                        == DialogResult.OK;

                    p_blnSure = false;

                    if (flag == false)
                    {
                        p_blnCopy = true;
                        return;
                    }
                    else { }
                }
                else if (objSampleTo.Length == 0)
                {
                    // Destination side empty: the same OK and Cancel choice as for an empty source
                    // side.
                    bool flag = MessageBox.Show("目的验单" + p_strAppToNo + "号没有该病人信息或已审核，请重新输入", "复制病人信息提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                        == DialogResult.OK;

                    p_blnSure = false;
                    if (flag == false)
                    {
                        p_blnCopy = true;
                        return;
                    }
                    else { }

                }


            }
            else if (objSampleFrom == null)
            {
                // Reached when the query left an array null. A null source array is reported
                // first, with the same wording and choices as the empty case.
                bool flag = MessageBox.Show("初始验单" + p_strAppFormNo + "号没有该病人信息或目的检验单" + p_strAppToNo + "已审核，请重新输入", "复制病人信息提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                       == DialogResult.OK;

                p_blnSure = false;

                if (flag == false)
                {
                    p_blnCopy = true;
                    return;
                }
                else { }
            }
            else if (objSampleTo == null)
            {
                bool flag = MessageBox.Show("目的验单" + p_strAppToNo + "号没有该病人信息或已审核，请重新输入", "复制病人信息提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                   == DialogResult.OK;

                p_blnSure = false;

                if (flag == false)
                {
                    p_blnCopy = true;
                    return;
                }
                else { }

            }
        }
    }
}
