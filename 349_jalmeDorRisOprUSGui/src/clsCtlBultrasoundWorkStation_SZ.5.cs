/*
 * Drives the ultrasound workstation screen on behalf of its viewer form: it runs capture, analysis
 * and file-opening actions against whichever capture view exists (keyboard card or USB convex
 * probe), fills and defaults the check-part fields, loads and saves per-employee defaults, and
 * manages image lists, thumbnails and disk cache folders. Each capture action follows the same
 * pattern: disable the triggering buttons, read the checkbox state from the viewer, pass it to the
 * view, act, then re-enable the buttons in a finally block and refresh the viewer's sign from the
 * view's BoxStatus. Defaults flow from storage through m_mthGetDefaultInfo into
 * m_objViewer.m_objDefaultVO, and the m_mthResetDefault* methods write single fields back and
 * patch that object. Failures are mostly caught and written to clsLogText rather than raised.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalmeDor.Ris.Opr.US.Gui;
using System.Windows.Forms;
using System.IO;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using System.Drawing.Imaging;
using jalmeDor.Ris.Base.Utility.Gui;
using System.Drawing;
using System.Linq;

namespace jalmeDor.Ris.Opr.US.Gui
{ 
    /// <summary>
    /// 超声工作站控制类
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation_SZ : jalmeDor.Base.Gui.clsController_Base
    { 
        #region  键盘采集相关

         /// <summary>
        /// 键盘采集分析操作
        /// </summary>
        public void m_mthOKCardCaptrueAnalysis()
        {
            // All four capture buttons are disabled together so no other capture action can be
            // started while analysis is running; the finally block re-enables them even after an
            // exception.
            m_objViewer.m_btnAnalysis.Enabled = false;
            m_objViewer.m_btnConnect.Enabled = false;
            m_objViewer.m_btnOpenPicture.Enabled = false;
            m_objViewer.m_btnOpenVideo.Enabled = false;
            try
            {
                // Nothing happens unless ProcessSign is set and the keyboard capture view exists;
                // the buttons are still re-enabled by the finally block.
                if (m_objViewer.ProcessSign && m_objViewer.m_objOKImgView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    // The three ref variables start at 0 and empty strings and are filled by the
                    // viewer from its checkboxes; they are passed straight on to the view, which
                    // receives both the display choices and the analysis choices before it acts.
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);

                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Analysis(strChioceA);
                    // The analysis status is read before m_mthAnalysisSwitchAll is called, so
                    // blnHasAnaysis and the enabled state of checkBox_switch reflect the status as
                    // it was before the switch.
                    bool blnHasAnaysis = m_objViewer.m_objOKImgView.m_mthCheckAnalysisStatus();
                    m_objViewer.m_objOKImgView.m_mthAnalysisSwitchAll();
                    // The viewer's sign is refreshed from the view's BoxStatus after the switch so
                    // it matches the view's new state.
                    m_mthResetSign(m_objViewer.m_objOKImgView.BoxStatus);
                    m_objViewer.checkBox_switch.Enabled = blnHasAnaysis;
                    if (blnHasAnaysis)
                    {
                        int intFlag = 0;//0普通分析后界面，1一体机传输时的分析后界面
                        try
                        {
                            // The setting read with key "6048" for the current hospital must parse
                            // as an integer; an empty, missing or non-numeric value falls back to
                            // 0, which keeps the normal post-analysis layout.
                            intFlag = int.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("6048", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                        }
                        catch
                        {
                            intFlag = 0;
                        }
                        //超声一体机图片传输分析后非全屏并跳转到录入界面
                        if (intFlag == 1)
                        {
                            // Only when the setting is 1: the view leaves full screen and the
                            // patient info tab is brought to the front for data entry.
                            m_objViewer.m_objOKImgView.objFullScreen.FullScreen = false;
                            m_objViewer.m_ctcMain.SelectTab("m_tbpPatientInfo");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                // Runs on success, failure and when the gate at the top was not passed, so the
                // buttons never stay disabled.
                m_objViewer.m_btnAnalysis.Enabled = true;
                m_objViewer.m_btnConnect.Enabled = true;
                m_objViewer.m_btnOpenPicture.Enabled = true;
                m_objViewer.m_btnOpenVideo.Enabled = true;
            }
        }

        /// <summary>
        /// 键盘采集打开图片操作
        /// </summary>
        public void m_mthOKCardOpenPicture(string p_strPath)
        {
            // Only the open-picture button is locked here, unlike the analysis action which locks
            // all four.
            m_objViewer.m_btnOpenPicture.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objOKImgView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);

                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Analysis(strChioceA);
                    // The path returned by the view replaces m_strRecordPicPath on the viewer, so
                    // the viewer always holds the most recently opened picture path.
                    m_objViewer.m_strRecordPicPath = m_objViewer.m_objOKImgView.m_mthOpenCaptrue(p_strPath);
                    // Here the sign is refreshed inside the gated block, so it is skipped when the
                    // gate fails or when opening throws.
                    m_mthResetSign(m_objViewer.m_objOKImgView.BoxStatus);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnOpenPicture.Enabled = true;
            }
        }
        
        /// <summary>
        /// 键盘采集打开视频操作
        /// </summary>
        public void m_mthOKCardOpenVideo(string p_strPath)
        {
            // Only the open-video button is locked during this call.
            m_objViewer.m_btnOpenVideo.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objOKImgView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Analysis(strChioceA);
                    // The view's return value becomes the viewer's recorded video path,
                    // overwriting any earlier one.
                    m_objViewer.m_strRecordVideoPath = m_objViewer.m_objOKImgView.m_mthOpenVideo(p_strPath);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnOpenVideo.Enabled = true;
                // The sign refresh sits in finally behind its own null check, so it runs after a
                // failed open as well, but only when a keyboard capture view exists.
                if (m_objViewer.m_objOKImgView != null)
                {
                    m_mthResetSign(m_objViewer.m_objOKImgView.BoxStatus);
                }
            }
        }
        #endregion


        #region  USB凸阵探头采集相关

        /// <summary>
        /// USB凸阵探头采集连接操作
        /// </summary>
        public void m_mthUSBConvexProbeCaptrueConnect()
        {
            // Locks the connect button while the USB probe capture is switched.
            m_objViewer.m_btnConnect.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objUSBConvexProbeView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(strChioceA);
                    // The view receives the checkbox state first and then toggles its capture; the
                    // state must be set before the switch so the view uses the current choices.
                    m_objViewer.m_objUSBConvexProbeView.m_mthCaptrueSwitch();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnConnect.Enabled = true;
                // Refreshes the viewer's sign from the probe view after the connect attempt,
                // whether or not it succeeded.
                m_mthResetSign(m_objViewer.m_objUSBConvexProbeView.BoxStatus);
            }
        }

        /// <summary>
        /// USB凸阵探头采集分析操作
        /// </summary>
        public void m_mthUSBConvexProbeCaptrueAnalysis()
        {
            // Same sequence as the keyboard analysis action, applied to the USB convex probe view;
            // all four capture buttons are locked for the duration.
            m_objViewer.m_btnAnalysis.Enabled = false;
            m_objViewer.m_btnConnect.Enabled = false;
            m_objViewer.m_btnOpenPicture.Enabled = false;
            m_objViewer.m_btnOpenVideo.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objUSBConvexProbeView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(strChioceA);
                    // Status is captured before m_mthAnalysisSwitchAll, and unlike the keyboard
                    // path the sign is refreshed in the finally block instead of right after the
                    // switch.
                    bool blnHasAnaysis = m_objViewer.m_objUSBConvexProbeView.m_mthCheckAnalysisStatus();
                    m_objViewer.m_objUSBConvexProbeView.m_mthAnalysisSwitchAll();
                    m_objViewer.checkBox_switch.Enabled = blnHasAnaysis;
                    if (blnHasAnaysis)
                    {
                        int intFlag = 0;//0普通分析后界面，1一体机传输时的分析后界面
                        try
                        {
                            // Same "6048" setting and fallback to 0 as the keyboard analysis path.
                            intFlag = int.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("6048", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                        }
                        catch
                        {
                            intFlag = 0;
                        }
                        //超声一体机图片传输分析后非全屏并跳转到录入界面
                        if (intFlag == 1)
                        {
                            m_objViewer.m_objUSBConvexProbeView.objFullScreen.FullScreen = false;
                            m_objViewer.m_ctcMain.SelectTab("m_tbpPatientInfo");
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnAnalysis.Enabled = true;
                m_objViewer.m_btnConnect.Enabled = true;
                m_objViewer.m_btnOpenPicture.Enabled = true;
                m_objViewer.m_btnOpenVideo.Enabled = true;
                m_mthResetSign(m_objViewer.m_objUSBConvexProbeView.BoxStatus);
            }
        }
        
        /// <summary>
        /// USB凸阵探头采集打开图片操作
        /// </summary>
        public void m_mthUSBConvexProbeOpenPicture(string p_strPath)
        {
            // Locks only the open-picture button while the probe view opens the file.
            m_objViewer.m_btnOpenPicture.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objUSBConvexProbeView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(strChioceA);
                    // The probe view's return value overwrites the viewer's recorded picture path.
                    m_objViewer.m_strRecordPicPath = m_objViewer.m_objUSBConvexProbeView.m_mthOpenCaptrue(p_strPath);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnOpenPicture.Enabled = true;
                // The sign is refreshed in finally, so it also runs after an exception or when the
                // gate was not passed.
                m_mthResetSign(m_objViewer.m_objUSBConvexProbeView.BoxStatus);
            }
        }
        
        /// <summary>
        /// USB凸阵探头采集打开视频操作
        /// </summary>
        public void m_mthUSBConvexProbeOpenVideo(string p_strPath)
        {
            // Locks only the open-video button while the probe view opens the file.
            m_objViewer.m_btnOpenVideo.Enabled = false;
            try
            {
                if (m_objViewer.ProcessSign && m_objViewer.m_objUSBConvexProbeView != null)
                {
                    int intCioce = 0;
                    string strChioceP = "";
                    string strChioceA = "";
                    m_objViewer.GetCheckBoxsState(ref intCioce, ref strChioceP, ref strChioceA);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Show(intCioce, strChioceP);
                    m_objViewer.m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(strChioceA);
                    // The probe view's return value overwrites the viewer's recorded video path.
                    m_objViewer.m_strRecordVideoPath = m_objViewer.m_objUSBConvexProbeView.m_mthOpenVideo(p_strPath);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {
                m_objViewer.m_btnOpenVideo.Enabled = true;
                // The sign refresh is guarded by a null check so it is only attempted when the
                // probe view exists.
                if (m_objViewer.m_objUSBConvexProbeView != null)
                {
                    m_mthResetSign(m_objViewer.m_objUSBConvexProbeView.BoxStatus);
                }
            }
        }

        #endregion

        /// <summary>
        /// 删除目录及其下面文件和子目录
        /// </summary>
        /// <param name="p_strPath"></param>
        public void m_mthDeleteDir(string p_strPath)
        {
            // Empties the given directory but keeps the directory itself; a path that does not
            // exist is silently ignored.
            try
            {
                if (Directory.Exists(p_strPath))
                {
                    DirectoryInfo TheFolder = new DirectoryInfo(p_strPath);

                    // Files and subdirectories are taken in one pass from GetFileSystemInfos, so
                    // both kinds are handled in the same loop.
                    foreach (FileSystemInfo p in TheFolder.GetFileSystemInfos())
                    {
                        if (p is DirectoryInfo)
                        {
                            DirectoryInfo TheFolder1 = new DirectoryInfo(p.FullName);
                            // Delete(true) removes the subdirectory with everything beneath it.
                            TheFolder1.Delete(true);
                        }

                        else
                        {
                            // Any failure, such as a locked file, ends the loop at that entry;
                            // earlier entries stay deleted and later ones are left in place.
                            File.Delete(p.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The "[CleanDir]" prefix tags these entries in the log.
                clsLogText objLog = new clsLogText();
                objLog.LogError("[CleanDir]" + ex.Message);
            }
        }

        /// <summary>
        /// 获取检查部位列表
        /// </summary>
        /// <param name="p_strType">部位类型  1超声，2腔内超声</param>
        public void m_mthGetCheckPartsList(string p_strType)
        {
            // Stays null when there is no default object or its part ID string is empty, which
            // makes the check in the loop below skip every row.
            List<string> lisDefaultCheckPart = null;
            if (m_objViewer.m_objDefaultVO != null && !string.IsNullOrEmpty(m_objViewer.m_objDefaultVO.m_strCheckPartID))
            {
                // The stored default parts are '*'-separated IDs; for example "3**7*" splits to
                // ["3","7"] because RemoveEmptyEntries drops the empty pieces.
                lisDefaultCheckPart = m_objViewer.m_objDefaultVO.m_strCheckPartID.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
            }
            // Clears any filter on the part picker before it receives a fresh list.
            m_objViewer.clsUclCheckPart.FilterColumn = "";
            DataTable dtbResultList = null;
            Inf_clsBultrasoundWorkStationQuerySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            // Queries all parts of the given type for the current hospital with an empty search
            // text; the table is used only when the call returns a positive value and has at least
            // one row.
            if (objSvc.m_lngGetCheckPartListByLike(string.Empty, p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResultList) > 0 && dtbResultList != null && dtbResultList.Rows.Count > 0)
            {

                foreach (DataRow r in dtbResultList.Rows)
                {
                    string strPartID = r["partid"].ToString();
                    // Matching is exact string comparison against the partid column.
                    if (lisDefaultCheckPart != null && lisDefaultCheckPart.Count > 0 && lisDefaultCheckPart.Contains(strPartID))
                    {
                        // Only matching rows are changed; rows whose partid is not in the default
                        // list keep whatever default_int the query returned.
                        r["default_int"] = 1;
                    }
                }
                // When the query fails or returns nothing, the picker keeps its previous data
                // source.
                m_objViewer.clsUclCheckPart.DataSource = dtbResultList;
            }

            // The picker is shown and focused on the current check-part text in every case, even
            // when no new list was loaded.
            m_objViewer.clsUclCheckPart.Visible = true;
            m_objViewer.clsUclCheckPart.m_mthFocus(m_objViewer.m_txtCheckPart.Text);
        }

        /// <summary>
        /// 默认指定的检查部位名称
        /// </summary>
        /// <param name="p_strType">部位类型 1超声，2腔内超声</param>
        public void m_mthSetCheckPart(string p_strType)
        {
            // Null when there are no stored default parts; it is then passed as null to
            // m_mthShowBI_RADS.
            List<string> lisDefaultCheckPart = null;
            try
            {
                if (m_objViewer.m_objDefaultVO != null && !string.IsNullOrEmpty(m_objViewer.m_objDefaultVO.m_strCheckPartID))
                {
                    // Same '*'-separated parsing as in m_mthGetCheckPartsList.
                    lisDefaultCheckPart = m_objViewer.m_objDefaultVO.m_strCheckPartID.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                }
                m_objViewer.clsUclCheckPart.FilterColumn = "";
                DataTable dtbResultList = null;
                Inf_clsBultrasoundWorkStationQuerySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // Same query as the picker list, so the names written here come from the same
                // table the picker shows.
                if (objSvc.m_lngGetCheckPartListByLike(string.Empty, p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResultList) > 0 && dtbResultList != null && dtbResultList.Rows.Count > 0)
                {
                    // Collects the names of the default parts joined by "+".
                    StringBuilder strPartIDString = new StringBuilder();
                    foreach (DataRow r in dtbResultList.Rows)
                    {
                        string strPartID = r["partid"].ToString();

                        if (lisDefaultCheckPart != null && lisDefaultCheckPart.Count > 0 && lisDefaultCheckPart.Contains(strPartID))
                        {
                            // The first name is appended alone and each later one is preceded by
                            // "+"; names follow the table's row order, not the order of the stored
                            // IDs, so IDs "7*3" with rows for 3 (A) then 7 (B) give "A+B".
                            if (strPartIDString.Length == 0)
                            {
                                strPartIDString.Append(r["partname"].ToString());
                            }
                            else
                            {
                                strPartIDString.Append("+");
                                strPartIDString.Append(r["partname"].ToString());
                            }
                        }
                    }
                    // Overwrites the check-part text box, with an empty string when no row matches
                    // the defaults.
                    m_objViewer.m_txtCheckPart.Text = strPartIDString.ToString();
                }
                // Runs whether or not the query returned rows, so it always receives the parsed
                // default list.
                m_mthShowBI_RADS(lisDefaultCheckPart);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// 根据患者卡号查询出患者年龄
        /// </summary>
        /// <param name="p_strPatientCardID">患者卡号</param>
        public void m_mthSetAgeInfo(string p_strPatientCardID)
        {
            // An empty card ID leaves the age and birth fields untouched.
            if (!string.IsNullOrEmpty(p_strPatientCardID))
            {
                try
                {
                    clsPatientInfo_Value objPI = null;
                    // The lookup result is only used when a patient object comes back; otherwise
                    // the fields keep their current values.
                    m_objDomain.m_lngGetPatientByCardID(p_strPatientCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out objPI);
                    if (objPI != null)
                    {
                        //获取当前时间
                        DateTime dtmCurrent = new clsGetCurrentTime().m_dtmDateTimeNow();
                        // The birth date is turned into a "yyyy-MM-dd HH:mm:ss" string before
                        // being passed to the age calculator together with the current time and
                        // the hospital value.
                        string strAge = clsCalculateAge.m_strCalAge(objPI.m_ObjPeopleInfo.m_DtmBirth.ToString("yyyy-MM-dd HH:mm:ss"), dtmCurrent, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        m_objViewer.m_txtAge.Text = strAge;
                        // The date picker receives the birth date itself, while the age box
                        // receives the calculated text.
                        m_objViewer.m_dtpBirth.Value = objPI.m_ObjPeopleInfo.m_DtmBirth;
                    }
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("[SetAge]" + ex.Message);
                }

            }
        }

        /// <summary>
        /// 判断当前登录人员是否有审核权限
        /// </summary>
        public void m_mthCheckUserRole()
        {
            // A missing or empty role array marks the viewer as having no role, shows a message
            // and returns early, leaving m_blnHasAuditReportRole as it was.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole == null || clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length < 1)
            {
                m_objViewer.m_blnIsNull = true;
                MessageBox.Show("当前用户角色为空,请配置");
                return;
            }
            else
            {
                m_objViewer.m_blnIsNull = false;
            }

           // Audit rights are granted when any role name contains the text "B超审核"; the match is a
           // substring match, so longer names that contain it also count.
           if(clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.AsEnumerable().Where(p=>p.m_strNAME_VCHR.Contains("B超审核")).ToList().Count>0)
           {
               m_objViewer.m_blnHasAuditReportRole = true;
           }else
           {
               m_objViewer.m_blnHasAuditReportRole = false;
           }

        }

        /// <summary>
        /// 清理磁盘缓存的文件
        /// </summary>
        public void m_mthClearOverDueDir()
        {
            // The logger is created up front because it is used on several branches below.
            clsLogText objLog = new clsLogText();
            // The cache root is the configured archive folder under the application start-up
            // directory.
            string strPath = string.Format(@"{0}\{1}", Application.StartupPath, m_strDefaultArchiveFolder);
            // Time comes from the database clock, so the folders kept depend on server time rather
            // than on the local machine.
            DateTime dtmCurrTime = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
            List<string> lstReserveFolder = new List<string>();
            // Folders are expected to be named as six-digit year and month; the current month and
            // the previous one are kept, and AddMonths(-1) carries across the year boundary, so
            // January keeps December of the year before.
            lstReserveFolder.Add(dtmCurrTime.AddMonths(-1).ToString("yyyyMM"));
            lstReserveFolder.Add(dtmCurrTime.ToString("yyyyMM"));
            try
            {
                if (!string.IsNullOrEmpty(strPath))
                {
                    if (Directory.Exists(strPath))
                    {
                        DirectoryInfo TheFolder = new DirectoryInfo(strPath);
                        foreach (FileSystemInfo p in TheFolder.GetFileSystemInfos())
                        {
                            // Only subdirectories are considered; files at the top of the cache
                            // folder are never deleted here.
                            if (p is DirectoryInfo && !lstReserveFolder.Contains(p.Name))
                            {
                                // Each older month folder is deleted with all of its contents; an
                                // exception stops the loop and is logged.
                                Directory.Delete(p.FullName, true);
                            }
                        }
                    }
                    else
                    {
                        // A missing cache folder is logged and otherwise ignored.
                        objLog.LogError("[ClearOverDueDir][文件夹不存在]" + strPath);
                    }
                }
                else
                {
                    objLog.LogError("[ClearOverDueDir][清理文件夹路径为空]" + strPath);
                }

            }
            catch (Exception ex)
            {
                objLog.LogError("[ClearOverDueDir]" + ex.Message);
            }
        }

        /// <summary>
        /// 清除报告信息
        /// </summary>
        public void m_mthClearReportInfo()
        {
            // The three list views are disabled and a wait cursor is shown while the report state
            // is reset; the finally block restores both.
            m_objViewer.lsvApplyList.Enabled = false;
            m_objViewer.lsvRegisterList.Enabled = false;
            m_objViewer.lsvFinishList.Enabled = false;
            m_objViewer.Cursor = Cursors.WaitCursor;

            try
            {
                // Resets the page item count and the count label.
                m_objViewer.m_intCurrentPageItems = 0;
                m_objViewer.lblCount.Text = string.Empty;

                if (m_objViewer.listViewImage != null)
                {
                    if (m_objViewer.listViewImage.Items != null && m_objViewer.listViewImage.Items.Count > 0)
                    {
                        m_objViewer.listViewImage.Items.Clear();
                    }
                }
                if (m_objViewer.imageListSuolt != null)
                {
                    if (m_objViewer.imageListSuolt.Images != null && m_objViewer.imageListSuolt.Images.Count > 0)
                    {
                        m_objViewer.imageListSuolt.Images.Clear();
                    }
                }
                // New list objects are assigned instead of clearing the old ones, so any other
                // reference still held to an old list keeps its contents.
                m_lstPath = new List<string>();
                m_lstRptPath = new List<string>();
                // -1 marks that no image is selected.
                m_objViewer.m_intSelectIndex = -1;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("[ClearReportInfo]" + ex.Message);
            }
            finally
            {
                // Runs even if the reset threw, so the lists are never left disabled.
                m_objViewer.lsvApplyList.Enabled = true;
                m_objViewer.lsvRegisterList.Enabled = true;
                m_objViewer.lsvFinishList.Enabled = true;
                m_objViewer.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 医生界面初始化的默认设置
        /// </summary>
        public void m_mthSetDoctorDefaultConfig()
        {
            // Uses stored defaults when they exist, and otherwise builds defaults from system
            // parameters, saves them and reloads them.
            try
            {
                clsRis_DefaultItemVO defaultItemInfo = null;
                defaultItemInfo = m_mthGetDefaultInfo();
                // Null means no stored defaults for the logged-in employee.
                if (defaultItemInfo == null)
                {
                    string strDefaultCheckPart = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4201", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//默认部位
                    string strDefaultDepartment = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//默认科室
                    int intDefaultVideoCardIndex = 0;
                    try
                    {
                        // A parameter that does not parse falls back to index 0 for the capture
                        // card.
                        intDefaultVideoCardIndex = int.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("4203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    }
                    catch
                    {
                        intDefaultVideoCardIndex = 0;
                    }
                    // The default sex starts at 1 and stays 1 if its parameter does not parse.
                    int intDefaultPatSex = 1;
                    try
                    {
                        intDefaultPatSex = int.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("4204", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    }
                    catch
                    {
                        intDefaultPatSex = 1;
                    }
                    defaultItemInfo = new clsRis_DefaultItemVO();
                    defaultItemInfo.m_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
                    defaultItemInfo.m_strEmpNO = m_objViewer.LoginInfo.m_strEmpNo;
                    defaultItemInfo.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;
                    defaultItemInfo.m_strDeptID = m_objViewer.LoginInfo.m_strDepartmentID;
                    defaultItemInfo.m_strDefaultDeptID = strDefaultDepartment;
                    defaultItemInfo.m_strCheckPartID = strDefaultCheckPart;
                    defaultItemInfo.m_intDefaultPatSex = intDefaultPatSex;
                    defaultItemInfo.m_intDefaultVideoCardIndex = intDefaultVideoCardIndex;
                    // The card name is taken from the capture-type combo at the chosen index.
                    defaultItemInfo.m_strDefaultVideoCardName = m_objViewer.m_cboBSModel.Items[intDefaultVideoCardIndex].ToString();
                    // After a successful save the defaults are read back through
                    // m_mthGetDefaultInfo, which also applies them to the screen; if the save does
                    // not return a positive value, m_objDefaultVO is left unchanged.
                    if (m_objDomain.m_lngSaveBultraSoundWorkStationDefaultInfo(defaultItemInfo) > 0)
                    {
                        m_objViewer.m_objDefaultVO = m_mthGetDefaultInfo();
                    }
                }
                else
                {
                    // Stored defaults were found and already applied to the screen by
                    // m_mthGetDefaultInfo.
                    m_objViewer.m_objDefaultVO = defaultItemInfo;
                }
            }
            catch (Exception e)
            {

                clsLogText objLog = new clsLogText();
                objLog.LogError("[SetDefault][Error]" + e.Message);

            }
        }

        /// <summary>
        /// 获取用户默认配置信息
        /// </summary>
        /// <returns></returns>
        private clsRis_DefaultItemVO m_mthGetDefaultInfo()
        {
            // Reads the logged-in employee's defaults, fills the screen controls from them and
            // returns them, or returns null when nothing is stored.
            DataTable dtbResultList = null;
            m_objDomain.m_lngGetBultraSoundWorkStationDefaultInfo(m_objViewer.LoginInfo.m_strEmpID, out dtbResultList);
            // Only the first row is used when more than one is returned.
            if (dtbResultList != null && dtbResultList.Rows.Count > 0)
            {
                clsRis_DefaultItemVO defaultItemInfo = new clsRis_DefaultItemVO();
                defaultItemInfo.m_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
                defaultItemInfo.m_strEmpNO = m_objViewer.LoginInfo.m_strEmpNo;
                defaultItemInfo.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;
                defaultItemInfo.m_strDeptID = m_objViewer.LoginInfo.m_strDepartmentID;
                defaultItemInfo.m_strDeptName = m_objViewer.LoginInfo.m_strdepartmentName;

                // Department ID and name come from storage, while employee and login department
                // fields come from the current login.
                defaultItemInfo.m_strDefaultDeptID = dtbResultList.Rows[0]["deptid_vchr"].ToString();
                defaultItemInfo.m_strDefaultDeptName = dtbResultList.Rows[0]["deptname_vchr"].ToString();
                // Part IDs are trimmed so surrounding spaces do not end up in the '*'-separated
                // list.
                defaultItemInfo.m_strCheckPartID = dtbResultList.Rows[0]["defaultpart_vchr"].ToString().Trim();
                try
                {
                    // An empty or non-numeric stored sex falls back to 1.
                    defaultItemInfo.m_intDefaultPatSex = int.Parse(dtbResultList.Rows[0]["defaultsex_vchr"].ToString().Trim());
                }
                catch
                {
                    defaultItemInfo.m_intDefaultPatSex = 1;
                }
                //触发一次超声卡索引变更事件

                try
                {
                    defaultItemInfo.m_intDefaultVideoCardIndex = int.Parse(dtbResultList.Rows[0]["videocardindex_int"].ToString().Trim());
                }
                catch
                {
                    defaultItemInfo.m_intDefaultVideoCardIndex = 0;
                }

                // The capture card combo is only changed when ProcessSign is set; otherwise
                // m_strDefaultVideoCardName is left unset on the returned object.
                if (m_objViewer.ProcessSign)
                {                   
                    m_objViewer.m_cboBSModel.SelectedIndex = defaultItemInfo.m_intDefaultVideoCardIndex;                   
                    defaultItemInfo.m_strDefaultVideoCardName = m_objViewer.m_cboBSModel.Text;
                }
                
                // The stored sex value is used directly as the combo index.
                m_objViewer.m_cboSex.SelectedIndex = defaultItemInfo.m_intDefaultPatSex;

                m_objViewer.m_txtApplyDoctor.Text = m_objViewer.LoginInfo.m_strEmpName;
                // An empty stored department name falls back to the login department.
                if (string.IsNullOrEmpty(defaultItemInfo.m_strDefaultDeptName))
                {
                    m_objViewer.m_txtDept.Text = m_objViewer.LoginInfo.m_strdepartmentName;
                }
                else
                {
                    m_objViewer.m_txtDept.Text = defaultItemInfo.m_strDefaultDeptName;
                }

                // A second check covers a stored name made only of spaces, which passes the empty
                // test above but trims to nothing.
                if (string.IsNullOrEmpty(m_objViewer.m_txtDept.Text.Trim()))
                {
                    m_objViewer.m_txtDept.Text = m_objViewer.LoginInfo.m_strdepartmentName;
                }
                // The returned object is what the caller keeps as m_objDefaultVO.
                return defaultItemInfo;
            }
            else
            {
                // Null tells m_mthSetDoctorDefaultConfig that defaults must be built and saved.
                return null;
            }
        }

        /// <summary>
        /// 修改默认检查部位
        /// </summary>
        public void m_mthResetDefaultPart()
        {
            try
            {
                // A blank or whitespace-only value is ignored and nothing is written.
                if (!string.IsNullOrWhiteSpace(m_objViewer.m_strDefault))
                {
                    // The in-memory defaults are changed only after storage reports success, so
                    // m_objDefaultVO does not run ahead of what is saved.
                    if (m_objDomain.m_lngUpdateBultraSoundWorkStationDefaultPart(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_strDefault) > 0 && m_objViewer.m_objDefaultVO != null)
                    {
                        m_objViewer.m_objDefaultVO.m_strCheckPartID = m_objViewer.m_strDefault;
                    }
                    else
                    {
                        // Also logged when the update succeeded but no default object is loaded.
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("[ResetDefault][更新默认部位失败]");
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[ResetDefault][更新默认部位失败]" + ex.Message);
            }
        }

        /// <summary>
        /// 修改默认性别
        /// </summary>
        public void m_mthResetDefaultSex()
        {
            try
            {
               
                // The combo's selected index is what is stored as the default sex, matching how
                // m_mthGetDefaultInfo sets SelectedIndex from the stored value.
                if (m_objDomain.m_lngUpdateDefaultSex(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_cboSex.SelectedIndex) > 0)
                {
                    if (m_objViewer.m_objDefaultVO != null)
                    {
                        // The in-memory copy is patched only after a successful update and only
                        // when it exists.
                        m_objViewer.m_objDefaultVO.m_intDefaultPatSex = m_objViewer.m_cboSex.SelectedIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[ResetDefault][更新默认性别失败]" + ex.Message);
            }
        }

        /// <summary>
        /// 修改默认采集类型
        /// </summary>
        public void m_mthResetDefaultCaptureType()
        {
            try
            {

                // Both the index and the display text of the capture type are stored, and both are
                // copied into memory on success.
                if (m_objDomain.m_lngUpdateDefaultCaptureType(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_cboBSModel.SelectedIndex, m_objViewer.m_cboBSModel.Text) > 0)
                {
                    if (m_objViewer.m_objDefaultVO != null)
                    {
                        // Keeps the in-memory defaults in step with what was just saved.
                        m_objViewer.m_objDefaultVO.m_intDefaultVideoCardIndex = m_objViewer.m_cboBSModel.SelectedIndex;
                        m_objViewer.m_objDefaultVO.m_strDefaultVideoCardName = m_objViewer.m_cboBSModel.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[ResetDefault][更新默认性别失败]" + ex.Message);
            }
        }

        /// <summary>
        /// 字节流转图片并保存到指定路径下
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <param name="p_strFileName"></param>
        public static void m_mthByteToImage(byte[] p_bytImage, string p_strFileName, System.Drawing.Imaging.ImageFormat p_imgFormat)
        {
            // Null bytes or an empty file name mean nothing is written; decode or save errors are
            // not caught here and reach the caller.
            if (p_bytImage != null)
            {
                // Both the stream and the bitmap are disposed after the save, so no file or memory
                // handle stays open.
                using (MemoryStream objStream = new MemoryStream(p_bytImage))
                {
                    using (Image imgReturn = new Bitmap(objStream))
                    {
                        // The file name is checked only after decoding, so invalid bytes still
                        // throw even when no file name is given.
                        if (!string.IsNullOrEmpty(p_strFileName))
                        {
                            imgReturn.Save(p_strFileName, p_imgFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 字节流转图片
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <returns>Image</returns>
        public static Image m_mthByteToImage(byte[] p_bytImage)
        {
            // Stays null for null input or any decode failure, which is logged instead of thrown.
            Image objImage = null;
            try
            {               

                // Null input returns null without logging.
                if (p_bytImage != null)
                {
                    using (MemoryStream objStream = new MemoryStream(p_bytImage))
                    {
                        using (Bitmap bmpTemp = new Bitmap(objStream))
                        {
                            // A bitmap built from a stream needs that stream to stay open, so the
                            // image is copied into a new Bitmap that no longer depends on it
                            // before the stream and temporary bitmap are disposed.
                            objImage = new Bitmap(bmpTemp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[ByteToImage]" + ex.Message);

            }
            // The caller owns the returned image and is responsible for disposing it.
            return objImage;
        }

        /// <summary>
        /// 创建图像VO
        /// </summary>
        /// <param name="p_objImageInfo">图像VO</param>
        public void m_mthCreateImageVO(clsRISImageInfo p_objImageInfo)
        {
            try
            {
                // The first image after the list was cleared resets the document image index, the
                // current page and the print page counter.
                if (m_lstImage == null)
                {
                    // m_intDocImgIndex is the insert position for capture type 0 images.
                    m_intDocImgIndex = 0;
                    m_objViewer.m_intCurrentPage = 0;
                    //当前打印的文档页数
                    m_objViewer.RptGPage = 0;                    
                    m_lstImage = new List<clsRISImageInfo>();
                }
                if (p_objImageInfo != null)
                {
                    // Type 0 images are inserted at the running index, so they form a block at the
                    // front in arrival order; for example with [X, Y] and index 0, A gives [A, X,
                    // Y] and index 1, then B gives [A, B, X, Y] and index 2.
                    if (p_objImageInfo.m_intCaptureType == 0)
                    {
                        // When the index has reached the end of the list the image is appended
                        // instead.
                        if (this.m_intDocImgIndex < m_lstImage.Count)
                        {
                            m_lstImage.Insert(this.m_intDocImgIndex, p_objImageInfo);
                        }
                        else
                        {
                            m_lstImage.Add(p_objImageInfo);
                        }
                        // The index advances on both paths, so the next type 0 image lands right
                        // after this one.
                        this.m_intDocImgIndex++;
                    }
                    else
                    {
                        // All other capture types are appended at the end.
                        if (m_objViewer.ckb_Similar.Checked)
                        {
                            // While the similar checkbox is checked, files whose name contains
                            // "_Similar" are left out of the list.
                            if (p_objImageInfo.m_strFileName.LastIndexOf(@"_Similar") == -1)
                            {
                                m_lstImage.Add(p_objImageInfo);
                            }
                        }
                        else
                        {
                            m_lstImage.Add(p_objImageInfo);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 过滤图像
        /// </summary>
        /// <param name="p_objImageInfo">图像VO</param>
        /// <returns>bool</returns>
        private bool m_mthFilterImage(clsRISImageInfo p_objImageInfo)
        {
            // Reads the five class checkboxes once, at the moment of the call.
            bool blnTypeA = m_objViewer.checkBox_cls1.Checked;
            bool blnTypeB = m_objViewer.checkBox_cls2.Checked;
            bool blnTypeC = m_objViewer.checkBox_cls3.Checked;
            bool blnTypeD = m_objViewer.checkBox_cls4.Checked;
            bool blnTypeE = m_objViewer.checkBox_cls5.Checked;

            string strPic = p_objImageInfo.m_strFileName;
            // Keeps only the part from the last backslash, so the folder path cannot affect the
            // letter checks below.
            strPic = strPic.Substring(strPic.LastIndexOf('\\'));
            string strType = "Type";
            // Names without "TYPE" in any case pass the filter unconditionally.
            if (strPic.ToUpper().Contains(strType.ToUpper()))
            {
                // Removes "Type" before the letter checks so its own letters do not count; for
                // example "\Type_B_01.jpg" becomes "\_B_01.jpg", which passes when checkBox_cls2
                // is checked.
                strPic = strPic.Replace("Type", "");
                // Letters are checked in the order A to E and the first checked class whose letter
                // appears in the name returns true; false means no checked class matched.
                if (blnTypeA && strPic.ToUpper().Contains('A'))
                {
                    return true;
                }
                else if (blnTypeB && strPic.ToUpper().Contains('B'))
                {
                    return true;
                }
                else if (blnTypeC && strPic.ToUpper().Contains('C'))
                {
                    return true;
                }
                else if (blnTypeD && strPic.ToUpper().Contains('D'))
                {
                    return true;
                }
                else if (blnTypeE && strPic.ToUpper().Contains('E'))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // Only names marked with a type are subject to the class checkboxes.
                return true;
            }
        }

        /// <summary>
        /// 获取缩略图
        /// </summary>
        /// <param name="p_strPath">文件路径</param>
        /// <returns>Image 缩略图</returns>
        public Image m_objGetThumbnailImage(string p_strPath)
        {
            // Stays null when the path is empty, the file does not exist or making the thumbnail
            // fails.
            Image objImage = null;
            try
            {
                // The original path must exist as a file before any derived path is used.
                if (!string.IsNullOrEmpty(p_strPath) && File.Exists(p_strPath))
                {
                    string p_strFilename = p_strPath;
                    // For a .dcm file the thumbnail is built from a bitmap stored next to it,
                    // whose path is the DICOM path with ".bmp" appended.
                    if (p_strPath.ToLower().EndsWith(".dcm"))
                    {
                        p_strPath = p_strPath + ".bmp";
                    }
                    // A "_t." in the name is removed so the thumbnail name is derived from the
                    // full image name.
                    if (p_strPath.Contains("_t."))
                    {
                        p_strPath = p_strPath.Replace("_t.", ".");
                    }
                    // The cached thumbnail path is derived from the adjusted path, not from the
                    // original file name.
                    string strNewThumbnailPath = m_strGetNameofThumbnail(p_strPath);

                    // A thumbnail already on disk is loaded instead of being rebuilt.
                    if (!File.Exists(strNewThumbnailPath))
                    {
                        clsThumbnailImage objThumbnailImage = new clsThumbnailImage();
                        //分别创建对dcm图片和其他格式图片的缩略图
                        if (p_strFilename.EndsWith(".dcm"))
                        {
                            // Thumbnails are 100 by 100 in "Cut" mode.
                            objImage = objThumbnailImage.MakeThumbnail(p_strPath, 100, 100, "Cut");
                        }
                        else
                        {
                            objImage = objThumbnailImage.MakeThumbnail(p_strPath, 100, 100, "Cut");
                        }
                        // Saving is tried up to three times; each failure is logged, and once the
                        // file exists the remaining passes skip the save.
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                // The image is returned to the caller even when every save attempt
                                // failed.
                                if (objImage != null && !File.Exists(strNewThumbnailPath))
                                {
                                    objImage.Save(strNewThumbnailPath, ImageFormat.Jpeg);
                                }
                            }
                            catch (Exception ex)
                            {
                                clsLogText objLog = new clsLogText();
                                objLog.LogError(ex);
                            }
                        }
                    }
                    else
                    {
                        // Loads the existing cached thumbnail.
                        objImage = m_mthLoadImage(strNewThumbnailPath);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[GetThumbnailImage][Error]" + ex.Message);
            }
            // The caller receives either a new thumbnail or the loaded cached one.
            return objImage;
        }
    }
}
