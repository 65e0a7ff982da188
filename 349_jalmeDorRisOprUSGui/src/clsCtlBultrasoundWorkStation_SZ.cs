/*
 * Turns ultrasound request and report records from the domain layer into numbered ListViewItem
 * rows for the workstation viewer's lists. The request builders and the report builders first sort
 * the records newest-first through the private sort helpers. They then use the same helpers again
 * to pull out the records that share a card number or patient ID and the exact same date, so these
 * appear next to each other. Each record is emitted only once, tracked by its request ID or
 * m_strOtherID. m_mthRefreshApply skips the grouping, fills lsvApplyList directly and hands its
 * rows to m_mthListControlInvoke, which moves the update onto the control's UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    ///  超声工作站控制器
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation_SZ : jalmeDor.Base.Gui.clsController_Base
    {
        #region "Function"

        /// <summary>
        /// 根据选择的日期获取检查申请的信息
        /// </summary>
        /// <param name="p_objResult">返回查询结果</param>
        public void m_mthGetApplyList(out ListViewItem[] p_objResult)
        {
            // Builds today's request rows. It fetches requests for the viewer's type list, sorts
            // them newest-first, expands each unseen request into its same-card, same-time group,
            // and keeps only rows that pass the status filter. The result stays null when nothing
            // is fetched or an exception is logged.
            p_objResult = null;

            // Both are filled as out values by the domain query and are used only in the row
            // filter below, where a value of exactly "0" tightens the filter.
            string status = string.Empty;
            string count = string.Empty;

            try
            {
                // When the viewer has no type list, this fixed default is written back onto the
                // viewer, so later calls and m_objGetApplyListByRegNO reuse it.
                if (string.IsNullOrEmpty(m_objViewer.m_strBSTypeID))
                {
                    m_objViewer.m_strBSTypeID = "3, 4";
                }

                List<clsBultraSoundApplyVO> lstApplyInfo = null;
                List<clsBultraSoundApplyVO> temp1 = null;
                List<clsBultraSoundApplyVO> temp2 = null;

                // Holds every request ID already turned into a row, so a request that was emitted
                // with an earlier group is not listed twice.
                List<string> lstApplyId = new List<string>();

                // The date is today's short date string, not the viewer's current date, and the
                // hjalriria ID comes from the global settings object.
                m_objDomain.m_mthGetBultraSoundApplyList(m_objViewer.m_strBSTypeID, out status, out count, DateTime.Now.ToShortDateString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstApplyInfo);
                if (lstApplyInfo != null && lstApplyInfo.Count > 0)
                {
                    // An empty card number makes the helper return the whole list sorted by
                    // request time and ID, both descending, and ignore the date argument.
                    temp1 = m_mthSortByApplyDate("", m_objViewer.m_datCurrentDate, lstApplyInfo);
                    string systemname = "";
                    var tempList = new List<System.Windows.Forms.ListViewItem>();
                    // Starts at -1 so the first increment gives index 0, shown as row number 1.
                    int j = -1;
                    if (temp1 != null && temp1.Count > 0)
                    {
                        for (int i = 0; i < temp1.Count; i++)
                        {
                            clsBultraSoundApplyVO sourceItem = temp1[i];
                            // A request that already appeared inside an earlier group is skipped
                            // here.
                            if (sourceItem != null && lstApplyId != null && !lstApplyId.Contains(sourceItem.m_strApplyID))
                            {
                                temp2 = null;
                                // Collects every request with this card number and exactly the
                                // same request DateTime, the current one included, ordered by
                                // request ID descending. For example, two requests on card C at
                                // 10:00:00 are listed together.
                                temp2 = m_mthSortByApplyDate(sourceItem.m_strCardNo, sourceItem.m_dtmApplyDate, lstApplyInfo);
                                // A blank card number would make the helper return the whole
                                // sorted list, so the request is put into a group of one instead.
                                if (string.IsNullOrWhiteSpace(sourceItem.m_strCardNo)) temp2 = new List<clsBultraSoundApplyVO> { sourceItem };
                                if (temp2 != null && temp2.Count > 0)
                                {
                                    foreach (clsBultraSoundApplyVO item in temp2)
                                    {
                                        // j is advanced for every grouped request, including
                                        // requests the filter below drops, so the numbers shown
                                        // can have gaps. If row 3 is filtered out, the next row
                                        // kept is numbered 4.
                                        j = j + 1;
                                        lstApplyId.Add(item.m_strApplyID);
                                        // Maps the source-system code 1 to 4 to a display label.
                                        // Any other code gets the fallback label.
                                        switch (item.m_intSysFrom)
                                        {
                                            case 1:
                                                systemname = "门诊";
                                                break;
                                            case 2:
                                                systemname = "住院";
                                                break;
                                            case 3:
                                                systemname = "电子病历";
                                                break;
                                            case 4:
                                                systemname = "体检";
                                                break;
                                            default:
                                                systemname = "其它";
                                                break;
                                        }

                                        // The first column holds the 1-based running number, and
                                        // the image index is 0.
                                        ListViewItem liApply = new ListViewItem(System.Convert.ToString(j + 1), 0);
                                        liApply.Name = item.m_strApplyID;
                                        // The request rides on the row: a click loads the patient from its apply ID.
                                        liApply.Tag = item;
                                        liApply.SubItems.Add(systemname);//系统来源
                                        liApply.SubItems.Add(item.m_strApplyID);//申请单号
                                        liApply.SubItems.Add(item.m_strName); //姓名
                                        liApply.SubItems.Add(item.m_strSex);//性别
                                        liApply.SubItems.Add(item.m_strAge);//年龄
                                        liApply.SubItems.Add(item.m_dtmApplyDate.ToString());//申请时间
                                        liApply.SubItems.Add(item.m_strCardNo);//卡号
                                        liApply.SubItems.Add(item.m_strBihNo);//床号
                                        liApply.SubItems.Add(item.m_strTel); //电话
                                        liApply.SubItems.Add(item.m_strAddress);//住址
                                        liApply.SubItems.Add(item.m_strDiagnosepart);//诊断检查部位

                                        // A request stays in the list if it has a PE patient ID or
                                        // a non-zero status, or if the domain's status output is
                                        // anything but "0". The test `status == ""` is already
                                        // covered by `!= "0"`. For example, with status "0", a
                                        // request with status 0 and a blank PE patient ID is
                                        // dropped.
                                        if (!string.IsNullOrWhiteSpace(item.m_strPEPATIENTID) || item.m_intStatus != 0 || status == "" || status != "0")
                                        {
                                            // A request with status 2 is dropped only when count
                                            // is exactly "0". Every other status passes.
                                            if (item.m_intStatus != 2 || count == "" || count != "0")
                                            {
                                                // Compares calendar days as yyyy-MM-dd text, so a
                                                // request from any earlier or later day is shaded
                                                // grey, whatever its time.
                                                if (item.m_dtmApplyDate.ToString("yyyy-MM-dd") != System.DateTime.Now.ToString("yyyy-MM-dd"))
                                                {
                                                    liApply.BackColor = System.Drawing.Color.LightGray;
                                                }

                                                // Status 0 is drawn in red and status 2 in blue.
                                                // Other statuses keep the list's default text
                                                // colour.
                                                switch (item.m_intStatus)
                                                {
                                                    case 0:
                                                        liApply.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                                                        break;
                                                    case 2:
                                                        liApply.ForeColor = System.Drawing.Color.Blue;
                                                        break;
                                                }

                                                tempList.Add(liApply);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Only the accepted rows are copied, so the array has no empty slots, though
                    // it can have zero length when every row was filtered out.
                    p_objResult = tempList.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, so the caller receives null in place
                // of a partial list.
                clsLogText log = new clsLogText();
                log.LogError(ex);
            }
        }


        /// <summary>
        /// 根据选择的状态获取报告信息
        /// </summary>
        /// <param name="p_intStatus">状态</param>
        /// <param name="p_objResult">返回查询结果</param>
        public void m_mthGetListByStatus(int p_intStatus, out ListViewItem[] p_objResult)
        {
            // Builds report rows for one status. It reads a look-back day count, fetches the
            // reports for that status, sorts them and groups them by patient ID and date, the same
            // way the request lists are grouped.
            p_objResult = null;

            List<clsUltraSoundReport> lstSourceItems = null;
            List<clsUltraSoundReport> temp1 = null;
            List<clsUltraSoundReport> temp2 = null;

            List<string> lstReportId = new List<string>();

            #region 获取时间范围
            // A one-day window is used when a setting is missing or cannot be parsed.
            int intDays = 1;
            try
            {
                //检查状态
                if (p_intStatus == 0)
                {
                    // int.Parse throws on empty or non-numeric text, and the catch below turns
                    // that into 1.
                    intDays = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("8012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                else if (p_intStatus == 1)//报告状态
                {
                    intDays = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("8013", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                else//历史状态
                {
                    // Every status other than 0 and 1 uses a fixed 365-day window and does not
                    // read a setting.
                    intDays = 365;
                }
            }
            catch
            {
                intDays = 1;
            }
            #endregion

            try
            {
                // Loads the reports for this status inside the computed day window. A null or
                // empty list leaves the result null.
                m_objDomain.m_lngGetReportList(p_intStatus, intDays, out lstSourceItems);
                if (lstSourceItems != null && lstSourceItems.Count > 0)
                {
                    // Status 0 orders by check date, and every other status orders by report date.
                    // The grouping below uses the same date field.
                    if (p_intStatus == 0)
                    {
                        temp1 = m_mthSortByCheckDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }
                    else
                    {
                        temp1 = m_mthSortByReportDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }


                    int k = -1;
                    // The array is sized to the whole sorted list and filled in order through k. A
                    // slot stays null for every record that was skipped because it was null or
                    // already emitted.
                    p_objResult = new ListViewItem[temp1.Count];
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        clsUltraSoundReport sourceItem = temp1[i];
                        // Reports are treated as duplicates by m_strOtherID, which is also the
                        // row's Name.
                        if (sourceItem != null && lstReportId != null && !lstReportId.Contains(sourceItem.m_strOtherID))
                        {
                            temp2 = null;
                            if (p_intStatus == 0)
                            {
                                // Collects this patient's reports with exactly the same check
                                // DateTime, ordered by m_strOtherID descending.
                                temp2 = m_mthSortByCheckDate(sourceItem.m_strPatientID, sourceItem.m_dtmCheckDate, lstSourceItems);
                            }
                            else
                            {
                                // Collects this patient's reports with exactly the same report
                                // DateTime, ordered by m_strOtherID descending.
                                temp2 = m_mthSortByReportDate(sourceItem.m_strPatientID, sourceItem.m_dtmReportDate, lstSourceItems);
                            }
                            // A blank patient ID would make the helper return the whole list, so
                            // the report is kept on its own.
                            if (string.IsNullOrWhiteSpace(sourceItem.m_strPatientID)) temp2 = new List<clsUltraSoundReport> { sourceItem };

                            
                            if (temp2 != null && temp2.Count > 0)
                            {
                                foreach (clsUltraSoundReport item in temp2)
                                {
                                    k = k + 1;
                                    lstReportId.Add(item.m_strOtherID);
                                    
                                    // The first column holds the 1-based running number.
                                    p_objResult[k] = new ListViewItem(System.Convert.ToString(k + 1), 0);
                                    p_objResult[k].Name = item.m_strOtherID;
                                    p_objResult[k].SubItems.Add(item.m_strSourceType);//检查类型
                                    p_objResult[k].SubItems.Add(item.m_strOtherID);//申请单号
                                    p_objResult[k].SubItems.Add(item.m_strPatientName); //姓名
                                    p_objResult[k].SubItems.Add(item.m_strSex);//性别
                                    p_objResult[k].SubItems.Add(item.m_strAge);//年龄
                                    p_objResult[k].SubItems.Add(item.m_strCheckPart);//部位
                                    // The row carries its report object, so the report's fields
                                    // can be read from the selected row.
                                    p_objResult[k].Tag = item;
                                }
                            }
                        }
                    }
      
                }
            }
            catch (Exception ex)
            {
                // Logs the exception object itself. The other methods log its ToString text.
                clsLogText log = new clsLogText();
                log.LogError(ex);
            }
        }


        /// <summary>
        /// 按条件获取报告
        /// </summary>
        /// <param name="p_intStatus">报告状态</param>
        /// <param name="p_strPatientCard">病人卡号</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_strInPatientID">门诊号</param>
        /// <param name="p_datBegin">开始时间</param>
        /// <param name="p_datEnd">结束时间</param>
        /// <param name="p_objResult">返回查询结果</param>
        public void m_mthGetListByStatus(int p_intStatus, string p_strPatientCard, string p_strPatientName,
            string p_strInPatientID, DateTime p_datBegin, DateTime p_datEnd, out ListViewItem[] p_objResult)
        {

            // Does the same as the status-only overload, but lets the domain filter by card
            // number, name, patient number and a begin/end range in place of a day count from the
            // settings.
            p_objResult = null;

            List<clsUltraSoundReport> lstSourceItems = null;
            List<clsUltraSoundReport> temp1 = null;
            List<clsUltraSoundReport> temp2 = null;

            List<string> lstReportId = new List<string>();

            try
            {
                // All filter values go to the domain as given, and this method applies no
                // filtering of its own.
                m_objDomain.m_lngGetReportList(p_intStatus, p_strPatientCard, p_strPatientName,
                    p_strInPatientID, p_datBegin, p_datEnd, out lstSourceItems);
                if (lstSourceItems != null && lstSourceItems.Count > 0)
                {
                    if (p_intStatus == 0)
                    {
                        temp1 = m_mthSortByCheckDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }
                    else
                    {
                        temp1 = m_mthSortByReportDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }


                    int k = -1;
                    // The array is sized to the whole sorted list, so slots past the last filled
                    // index stay null.
                    p_objResult = new ListViewItem[temp1.Count];
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        clsUltraSoundReport sourceItem = temp1[i];
                        if (sourceItem != null && lstReportId != null && !lstReportId.Contains(sourceItem.m_strOtherID))
                        {
                            temp2 = null;
                            if (p_intStatus == 0)
                            {
                                temp2 = m_mthSortByCheckDate(sourceItem.m_strPatientID, sourceItem.m_dtmCheckDate, lstSourceItems);
                            }
                            else
                            {
                                temp2 = m_mthSortByReportDate(sourceItem.m_strPatientID, sourceItem.m_dtmReportDate, lstSourceItems);
                            }
                            if (string.IsNullOrWhiteSpace(sourceItem.m_strPatientID)) temp2 = new List<clsUltraSoundReport> { sourceItem };

                            
                            if (temp2 != null && temp2.Count > 0)
                            {
                                foreach (clsUltraSoundReport item in temp2)
                                {
                                    k = k + 1;
                                    lstReportId.Add(item.m_strOtherID);

                                    p_objResult[k] = new ListViewItem(System.Convert.ToString(k + 1), 0);
                                    p_objResult[k].Name = item.m_strOtherID;
                                    p_objResult[k].SubItems.Add(item.m_strSourceType);//检查类型
                                    p_objResult[k].SubItems.Add(item.m_strOtherID);//申请单号
                                    p_objResult[k].SubItems.Add(item.m_strPatientName); //姓名
                                    p_objResult[k].SubItems.Add(item.m_strSex);//性别
                                    p_objResult[k].SubItems.Add(item.m_strAge);//年龄
                                    p_objResult[k].SubItems.Add(item.m_strCheckPart);//部位
                                    p_objResult[k].Tag = item;
                                }
                            }
                        }
                    }
           
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                // Any exception leaves p_objResult as null or as the partly filled array, and is
                // not rethrown.
                log.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// 由挂号ID获取申请信息
        /// </summary>
        /// <param name="p_strRegNO">挂号ID</param>
        /// <returns>检查申请数据集</returns>
        public ListViewItem[] m_objGetApplyListByRegNO(string p_strRegNO)
        {
            // Builds request rows for one registration number. Grouping and de-duplication work as
            // in m_mthGetApplyList, but the filter settings come from the system settings, and
            // every row is kept whether or not it passes the filter.
            ListViewItem[] lvi = null;

            try
            {
                if (string.IsNullOrEmpty(m_objViewer.m_strBSTypeID))
                {
                    m_objViewer.m_strBSTypeID = "3, 4";
                }

                // Settings 8016 and 8017 take the place of the status and count outputs that
                // m_mthGetApplyList receives from the domain, and they are compared with "0" in
                // the same way.
                string v_exsetting = m_mthGetSysSetting("8016");

                string v_notAuto = m_mthGetSysSetting("8017");

                List<clsBultraSoundApplyVO> lstSourceItems = null;
                List<clsBultraSoundApplyVO> temp1 = null;
                List<clsBultraSoundApplyVO> temp2 = null;

                List<string> lstApplyId = new List<string>();

                // Uses the viewer's type list, which may just have been set to the default above.
                m_objDomain.m_lngGetApplyDataByRegNO(m_objViewer.m_strBSTypeID, p_strRegNO, out lstSourceItems);
                if (lstSourceItems != null && lstSourceItems.Count > 0)
                {
                    temp1 = m_mthSortByApplyDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    string systemname = "";

                    int k = -1;
                    // One slot for each sorted request. Slots past the last index written stay
                    // null.
                    lvi = new ListViewItem[temp1.Count];
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        clsBultraSoundApplyVO sourceItem = temp1[i];
                        if (sourceItem != null && lstApplyId != null && !lstApplyId.Contains(sourceItem.m_strApplyID))
                        {
                            temp2 = null;
                            temp2 = m_mthSortByApplyDate(sourceItem.m_strCardNo, sourceItem.m_dtmApplyDate, lstSourceItems);
                            if (string.IsNullOrWhiteSpace(sourceItem.m_strCardNo)) temp2 = new List<clsBultraSoundApplyVO> { sourceItem };
                            if (temp2 != null && temp2.Count > 0)
                            {
                                foreach (clsBultraSoundApplyVO item in temp2)
                                {
                                    k = k + 1;
                                    lstApplyId.Add(item.m_strApplyID);
                                    switch (item.m_intSysFrom)
                                    {
                                        case 1:
                                            systemname = "门诊";
                                            break;
                                        case 2:
                                            systemname = "住院";
                                            break;
                                        case 3:
                                            systemname = "电子病历";
                                            break;
                                        case 4:
                                            systemname = "体检";
                                            break;
                                        default:
                                            systemname = "其它";
                                            break;
                                    }

                                    // Keeps k inside the array that was sized from temp1.
                                    if (k < temp1.Count)
                                    {
                                        // The row is always created. Here the status filter below
                                        // only decides whether the row is coloured, and no Tag is
                                        // attached.
                                        lvi[k] = new ListViewItem(System.Convert.ToString(k + 1), 0);
                                        lvi[k].Name = item.m_strApplyID;
                                        lvi[k].SubItems.Add(systemname);//系统来源
                                        lvi[k].SubItems.Add(item.m_strApplyID);//申请单号
                                        lvi[k].SubItems.Add(item.m_strName); //姓名
                                        lvi[k].SubItems.Add(item.m_strSex);//性别
                                        lvi[k].SubItems.Add(item.m_strAge);//年龄
                                        lvi[k].SubItems.Add(item.m_dtmApplyDate.ToString());//申请时间
                                        lvi[k].SubItems.Add(item.m_strCardNo);//卡号
                                        lvi[k].SubItems.Add(item.m_strBihNo);//床号
                                        lvi[k].SubItems.Add(item.m_strTel); //电话
                                        lvi[k].SubItems.Add(item.m_strAddress);//住址
                                        lvi[k].SubItems.Add(item.m_strDiagnosepart);//诊断检查部位

                                        // A row failing either test is still returned, just
                                        // without the grey background or the red/blue text.
                                        if (!string.IsNullOrWhiteSpace(item.m_strPEPATIENTID) || item.m_intStatus != 0 || v_exsetting == "" || v_exsetting != "0")
                                        {
                                            if (item.m_intStatus != 2 || v_notAuto == "" || v_notAuto != "0")
                                            {
                                                if (item.m_dtmApplyDate.ToString("yyyy-MM-dd") != System.DateTime.Now.ToString("yyyy-MM-dd"))
                                                {
                                                    lvi[k].BackColor = System.Drawing.Color.LightGray;
                                                }

                                                switch (item.m_intStatus)
                                                {
                                                    case 0:
                                                        lvi[k].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                                                        break;
                                                    case 2:
                                                        lvi[k].ForeColor = System.Drawing.Color.Blue;
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
            // Null when no requests were found or an exception was logged.
            return lvi;
        }


        /// <summary>
        /// 按挂号ID获取报告信息
        /// </summary>
        /// <param name="p_intStatus">报告状态</param>
        /// <param name="p_strRegNO">挂号ID</param>
        /// <returns>报告数据集</returns>
        public ListViewItem[] m_objGetReportListByRegNO(int p_intStatus, string p_strRegNO)
        {
            // Builds report rows for one registration number, sorted and grouped exactly like the
            // status lists.
            ListViewItem[] lvi = null;

            List<clsUltraSoundReport> lstSourceItems = null;
            List<clsUltraSoundReport> temp1 = null;
            List<clsUltraSoundReport> temp2 = null;

            List<string> lstReportId = new List<string>();

            try
            {
                // Status 0 later sorts by check date, and every other status by report date.
                m_objDomain.m_lngGetReportInfoByRegNO(p_intStatus, p_strRegNO, out lstSourceItems);
                if (lstSourceItems != null && lstSourceItems.Count > 0)
                {
                    if (p_intStatus == 0)
                    {
                        temp1 = m_mthSortByCheckDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }
                    else
                    {
                        temp1 = m_mthSortByReportDate("", m_objViewer.m_datCurrentDate, lstSourceItems);
                    }

                    int k = -1;
                    // Sized to the whole sorted list, with the slots of skipped records left null.
                    lvi = new ListViewItem[temp1.Count];
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        clsUltraSoundReport sourceItem = temp1[i];
                        if (sourceItem != null && lstReportId != null && !lstReportId.Contains(sourceItem.m_strOtherID))
                        {
                            temp2 = null;
                            if (p_intStatus == 0)
                            {
                                temp2 = m_mthSortByCheckDate(sourceItem.m_strPatientID, sourceItem.m_dtmCheckDate, lstSourceItems);
                            }
                            else
                            {
                                temp2 = m_mthSortByReportDate(sourceItem.m_strPatientID, sourceItem.m_dtmReportDate, lstSourceItems);
                            }
                            if (string.IsNullOrWhiteSpace(sourceItem.m_strPatientID)) temp2 = new List<clsUltraSoundReport> { sourceItem };


                            if (temp2 != null && temp2.Count > 0)
                            {
                                foreach (clsUltraSoundReport item in temp2)
                                {
                                    k = k + 1;
                                    lstReportId.Add(item.m_strOtherID);

                                    lvi[k] = new ListViewItem(System.Convert.ToString(k + 1), 0);
                                    lvi[k].Name = item.m_strOtherID;
                                    lvi[k].SubItems.Add(item.m_strSourceType);//检查类型
                                    lvi[k].SubItems.Add(item.m_strOtherID);//申请单号
                                    lvi[k].SubItems.Add(item.m_strPatientName); //姓名
                                    lvi[k].SubItems.Add(item.m_strSex);//性别
                                    lvi[k].SubItems.Add(item.m_strAge);//年龄
                                    lvi[k].SubItems.Add(item.m_strCheckPart);//部位
                                    lvi[k].Tag = item;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
            // Null when no reports were found or an exception was logged.
            return lvi;
        }


        /// <summary>
        /// 申请数据排序
        /// </summary>
        /// <param name="p_strCardNO">卡号</param>
        /// <param name="p_datApplyDate">申请时间</param>
        /// <param name="p_lstSource">数据源</param>
        /// <returns></returns>
        private List<clsBultraSoundApplyVO> m_mthSortByApplyDate(string p_strCardNO, DateTime p_datApplyDate, List<clsBultraSoundApplyVO> p_lstSource)
        {
            // With a blank card number, returns the whole list sorted by request time, then
            // request ID, both descending. With a card number, returns only that card's requests
            // at exactly the given time, sorted by request ID descending.
            try
            {
                if (p_lstSource != null && p_lstSource.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(p_strCardNO))
                    {
                        // Request IDs are compared as strings, not numbers, so an ID like "A9"
                        // sorts before "A10" in descending order.
                        return p_lstSource.OrderByDescending(s => s.m_dtmApplyDate).ThenByDescending(s => s.m_strApplyID).ToList();
                    }
                    else
                    {
                        // The date must match exactly, ticks included, so requests on the same
                        // card even a second apart fall into separate groups.
                        return p_lstSource.Where(s => s.m_dtmApplyDate == p_datApplyDate && s.m_strCardNo == p_strCardNO).OrderByDescending(s => s.m_strApplyID).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }

            // Reached for a null or empty list, or after a logged exception. The source list is
            // returned unchanged, and it may be null.
            return p_lstSource;
        }


        /// <summary>
        /// 按检查日期排序
        /// </summary>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_datCheckDate">检查日期</param>
        /// <param name="p_lstSource">源数据集</param>
        /// <returns></returns>
        private List<clsUltraSoundReport> m_mthSortByCheckDate(string p_strPatientID, DateTime p_datCheckDate, List<clsUltraSoundReport> p_lstSource)
        {
            // With a blank patient ID, returns every report sorted by check date, then
            // m_strOtherID, both descending. With a patient ID, returns only that patient's
            // reports with exactly the given check date.
            try
            {
                if (p_lstSource != null && p_lstSource.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(p_strPatientID))
                    {
                        return p_lstSource.OrderByDescending(s => s.m_dtmCheckDate).ThenByDescending(s => s.m_strOtherID).ToList();
                    }
                    else
                    {
                        // Exact DateTime equality, so reports checked a second apart form separate
                        // groups.
                        return p_lstSource.Where(s => s.m_dtmCheckDate == p_datCheckDate && s.m_strPatientID == p_strPatientID).OrderByDescending(s => s.m_strOtherID).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }

            // A null or empty list, or a logged exception, returns the source unchanged.
            return p_lstSource;
        }


        /// <summary>
        /// 按报告日期排序
        /// </summary>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_datReportkDate">报告日期</param>
        /// <param name="p_lstSource">源数据集</param>
        /// <returns></returns>
        private List<clsUltraSoundReport> m_mthSortByReportDate(string p_strPatientID, DateTime p_datReportkDate, List<clsUltraSoundReport> p_lstSource)
        {
            // Works like the check-date helper but keys on m_dtmReportDate for sorting, grouping
            // and matching.
            try
            {
                if (p_lstSource != null && p_lstSource.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(p_strPatientID))
                    {
                        return p_lstSource.OrderByDescending(s => s.m_dtmReportDate).ThenByDescending(s => s.m_strOtherID).ToList();
                    }
                    else
                    {
                        // Exact DateTime equality on the report date, with ties ordered by
                        // m_strOtherID descending.
                        return p_lstSource.Where(s => s.m_dtmReportDate == p_datReportkDate && s.m_strPatientID == p_strPatientID).OrderByDescending(s => s.m_strOtherID).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }

            // A null or empty list, or a logged exception, returns the source unchanged.
            return p_lstSource;
        }


        /// <summary>
        /// 申请查询
        /// </summary>
        /// <param name="m_strFilter">查询条件</param>
        /// <param name="m_strBeginDate">起始时间</param>
        /// <param name="m_strEndDate">终止时间</param>
        public void m_mthRefreshApply(string m_strFilter, string m_strBeginDate, string m_strEndDate)
        {
            // Runs a filtered request search over a date range and puts the rows straight into the
            // viewer's request list. There is no grouping and no de-duplication, and every fetched
            // request becomes one row.
            try
            {
                // Switches the outlook bar to its first band before the list is refilled.
                m_objViewer.outlookBar.CurrentBand = 0;

                string v_exsetting = m_mthGetSysSetting("8016");

                string v_notAuto = m_mthGetSysSetting("8017");

                List<clsBultraSoundApplyVO> lstSourceItems = null;
                List<clsBultraSoundApplyVO> temp1 = null;

                // Turns plain date strings into whole-day bounds, so a begin and end of the same
                // day cover it from midnight to 23:59:59.
                m_strBeginDate = m_strBeginDate + " 00:00:00";
                m_strEndDate = m_strEndDate + " 23:59:59";

                // The list is emptied on the calling thread before the query, so it stays empty
                // when nothing is found.
                m_objViewer.lsvApplyList.Items.Clear();

                ListViewItem[] itemArray = null;

                // The hjalriria ID comes from the viewer here, not from the global hjalriria used by
                // the other queries.
                m_objDomain.m_mthGetBultraSoundApplyList(m_objViewer.m_strBSTypeID, m_strFilter, m_strBeginDate, m_strEndDate, m_objViewer.m_strHjalririaID, out lstSourceItems);
                if (lstSourceItems != null && lstSourceItems.Count > 0)
                {

                    // Orders by request time, then card number, then request ID, all descending
                    // and compared as strings. This keeps one card's requests next to each other
                    // within the same time.
                    temp1 = lstSourceItems.OrderByDescending(s => s.m_dtmApplyDate).ThenByDescending(s => s.m_strCardNo).ThenByDescending(s => s.m_strApplyID).ToList();

                    string systemname = "";
                    // Every fetched request gets a slot, and every slot is filled, so the array
                    // has no null entries.
                    itemArray = new ListViewItem[temp1.Count];
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        clsBultraSoundApplyVO item = temp1[i];

                        switch (item.m_intSysFrom)
                        {
                            case 1:
                                systemname = "门诊";
                                break;
                            case 2:
                                systemname = "住院";
                                break;
                            case 3:
                                systemname = "电子病历";
                                break;
                            case 4:
                                systemname = "体检";
                                break;
                            default:
                                systemname = "其它";
                                break;
                        }

                        // Row numbers follow the sorted position directly, 1 to n.
                        itemArray[i] = new ListViewItem(System.Convert.ToString(i + 1), 0);
                        itemArray[i].Name = item.m_strApplyID;
                        itemArray[i].SubItems.Add(systemname);//系统来源
                        itemArray[i].SubItems.Add(item.m_strApplyID);//申请单号
                        itemArray[i].SubItems.Add(item.m_strName); //姓名
                        itemArray[i].SubItems.Add(item.m_strSex);//性别
                        itemArray[i].SubItems.Add(item.m_strAge);//年龄
                        itemArray[i].SubItems.Add(item.m_dtmApplyDate.ToString());//申请时间
                        itemArray[i].SubItems.Add(item.m_strCardNo);//卡号
                        itemArray[i].SubItems.Add(item.m_strBihNo);//床号
                        itemArray[i].SubItems.Add(item.m_strTel); //电话
                        itemArray[i].SubItems.Add(item.m_strAddress);//住址
                        itemArray[i].SubItems.Add(item.m_strDiagnosepart);//诊断检查部位

                        // As in m_objGetApplyListByRegNO, the two setting tests only decide
                        // whether the row is coloured. Every row is added either way.
                        if (!string.IsNullOrWhiteSpace(item.m_strPEPATIENTID) || item.m_intStatus != 0 || v_exsetting == "" || v_exsetting != "0")
                        {
                            if (item.m_intStatus != 2 || v_notAuto == "" || v_notAuto != "0")
                            {
                                if (item.m_dtmApplyDate.ToString("yyyy-MM-dd") != System.DateTime.Now.ToString("yyyy-MM-dd"))
                                {
                                    itemArray[i].BackColor = System.Drawing.Color.LightGray;
                                }

                                switch (item.m_intStatus)
                                {
                                    case 0:
                                        itemArray[i].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                                        break;
                                    case 2:
                                        itemArray[i].ForeColor = System.Drawing.Color.Blue;
                                        break;
                                }
                            }
                        }
                    }
                }

                // itemArray is still null when nothing was found, and the call then does nothing,
                // so the list stays cleared.
                m_mthListControlInvoke(m_objViewer.lsvApplyList, itemArray);
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, so the list may be left cleared.
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
        }    
    

        /// <summary>
        /// 设置ListView的数据源
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_objResult"></param>
        public void m_mthListControlInvoke(ListView p_objControl, ListViewItem[] p_objResult)
        {
            // Replaces a list's contents with the given rows and moves the update onto the
            // control's UI thread when needed. If either argument is null, nothing happens and the
            // current rows stay.
            if (p_objResult != null && p_objControl != null)
            {
                // When called from another thread on a control whose handle exists, the same
                // method is posted to the UI thread and run again there.
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    // BeginInvoke is asynchronous, so this call returns before the rows are added.
                    p_objControl.BeginInvoke(new Action<ListView, ListViewItem[]>(m_mthListControlInvoke), p_objControl, p_objResult);
                }
                else
                {
                    if (p_objControl != null)
                    {
                        // BeginUpdate stops repainting while the items are replaced, so the list
                        // does not redraw for each added row.
                        p_objControl.BeginUpdate();
                        try
                        {
                            if (p_objControl.Items != null)
                            {
                                // Existing rows are always removed first, so an empty array leaves
                                // the list empty.
                                p_objControl.Items.Clear();
                                if (p_objResult != null && p_objResult.Length > 0)
                                {
                                    p_objControl.Items.AddRange(p_objResult);
                                }
                            }

                        }
                        catch (System.Exception ex)
                        {
                            clsLogText showTxt = new clsLogText();
                            showTxt.LogError(ex);
                        }
                        finally
                        {
                            // EndUpdate is in finally, so repainting resumes even when AddRange
                            // throws and the error is only logged.
                            p_objControl.EndUpdate();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
