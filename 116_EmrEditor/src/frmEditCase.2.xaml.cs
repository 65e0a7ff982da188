/*
 * Loads a saved medical record into the editor and decides whether it may be edited, and also
 * provides lighter loaders, print-preview setup and paragraph refresh helpers. m_mthLoadCase
 * fetches the record, checks archive, lock and temporary-unlock state, loads its XAML into the
 * editor and then applies block, paragraph and button permissions. The two silent loaders only
 * fetch (through a shared LoadedCaseInfo cache) and load the XAML, with none of the lock or
 * permission checks. Each loader sets the shared fields m_strCaseTemplateId, m_strCaseStuats and
 * m_objCaseInfo before its editor work; m_mthDisplayParagrapfInfo and InvalidateRichtextBox later
 * read them. Editor and control changes are made inside Dispatcher.Invoke, which runs
 * synchronously, so values set there are visible to the code that follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;


using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.ImageExt;

using jalmeDor.Pub.DictionaryTool;

using Emr.EditorValueObject;

using jalmeDor.EmrEditor.Plug;
using jalmeDor.EmrEditor.Plug.Preview;
using jalmeDor.EmrEditor.Plug.Print;
using System.Windows.Markup;
using jalmeDor.Pub.Utility;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor {
    /// <summary>
    /// 电子病历保存窗口
    /// </summary>
    public partial class frmEditCase : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 页面病历则用函数
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCaseType"></param>
        private void m_mthLoadCase(string p_strCaseSeqId,string p_strRegisterId, string p_strCaseType)
        {
            // The fetch result is not tested until the failure check further down, so the archive
            // and lock messages below can be shown before a failed fetch is reported.
            Emr.EditorToolValueObject.clsCaseInfoVO objTargetCaseInfo = null;
            long lngRes = m_objDomain.m_objGetCaseInfoByCaseSeqId(p_strCaseSeqId,p_strRegisterId,out objTargetCaseInfo);

            // The archive query uses the m_strRegisterID field, not the p_strRegisterId argument;
            // any positive return is treated as archived.
            long lngResIsHaveEditArchivingOutPatientPermission=m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(m_strRegisterID);
            // isEnable is captured by the dispatcher lambdas below; because Invoke is synchronous,
            // a false set inside them is already in place when the permission step reads it.
            bool isEnable = true;

            if (lngResIsHaveEditArchivingOutPatientPermission>0)
            {
                // Archived record: editing and the header/mark option are turned off, the user is
                // told, and the mode label gets an archived suffix.
                this.editor.Dispatcher.Invoke(new Action(() =>
                {
                    isEnable = false;
                    editor.m_blnEnHeaderOrMark = false;
                    MessageBox.Show("该病历已归档，不允许编辑！");
                    lblEditorMode.Content = lblEditorMode.Content + " 归档";
                }));
            }
            else
            {
                Emr.EditorToolValueObject.clsEmrLock_VO objLock = null;
                // A record counts as locked when a lock object comes back, whatever lngLock holds.
                long lngLock = m_objDomain.m_lngGetLockByID(p_strCaseSeqId,p_strRegisterId, out objLock);

                if (objLock != null)
                {
                    Emr.EditorToolValueObject. clsEmrLockApplyVO objApply = null;
                    m_objDomain.m_lngGetUnLockApplyByID(p_strCaseSeqId,p_strRegisterId, out objApply);
                    // The lock ID is kept in m_strCaseLockId for later use by the form.
                    m_strCaseLockId = objLock.m_strLockID;
                    string message = "";
                    // The text always gives the lock remark, then says either that an unlock
                    // request is already filed or that one should be filed.
                    this.editor.Dispatcher.Invoke(new Action(() =>
                    {
                        message = "此病历已被锁定，原因：" + objLock.m_strLockRemark;
                        if (objApply != null)
                            message += "；已提交解锁申请";
                        else
                        {
                            message += "；请到病历解锁申请界面申请解锁";
                        }
                        MessageBox.Show(message);
                    }));
                    // These steps run on the calling thread after the message box has closed.
                    isEnable = false;
                    editor.m_blnEnHeaderOrMark = false;
                    SetBtnUnEnable();

                    lblEditorMode.Content = lblEditorMode.Content + " 锁定";
                }
                else
                {
                    Emr.EditorToolValueObject.clsCaseUnlockTempVO objUnlockTemp = null;
                    // No lock: look for a temporary unlock, which lets the record be edited only
                    // until its delay runs out.
                    m_objDomain.m_lngGetUnLockTempByID(p_strCaseSeqId,p_strRegisterId, out objUnlockTemp);
                    
                    this.editor.Dispatcher.Invoke(new Action(() =>
                    {
                        if (objUnlockTemp != null)
                        {
                            clsGetCurrentTime obj = new clsGetCurrentTime();
                            DateTime dtNow = obj.m_dtmDateTimeNow();
                            // The deadline is the unlock date plus m_dblUnLockDelay days, and
                            // fractions count: an unlock at 08:00 with a delay of 1.5 gives a
                            // deadline 36 hours later, at 20:00 the next day. From that moment on
                            // the record is relocked.
                            if (dtNow >= objUnlockTemp.m_dtmUnlockDate.AddDays(objUnlockTemp.m_dblUnLockDelay))
                            {
                                // Relocking needs the case ID from the fetched record, so nothing
                                // happens here when the fetch failed.
                                if (lngRes > 0 && objTargetCaseInfo != null)
                                {
                                    clsEmrLockDomain m_objEmrLockDomain=new clsEmrLockDomain();

                                    // The temporary-unlock record is deleted first; the new lock
                                    // is written only if that delete returns a positive result.
                                    long lngDelTemp = m_objEmrLockDomain.m_lngDelLockTemp(p_strCaseSeqId,p_strRegisterId);
                                    if (lngDelTemp > 0)
                                    {
                                        //锁定病历用户默认为登录用户
                                        string m_strLockEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                        // The automatic lock has an empty lock ID, the logged-in
                                        // employee as locker, the current time as record date, and
                                        // a remark saying it was locked because the temporary
                                        // unlock timed out.
                                        Emr.EditorToolValueObject.clsEmrLock_VO m_objLock = new Emr.EditorToolValueObject.clsEmrLock_VO()
                                        {
                                            m_strLockID = "",
                                            m_strCaseID = objTargetCaseInfo.m_strCaseID,
                                            m_strCaseSeqID=p_strCaseSeqId,
                                            m_dtmRecordDate = dtNow,
                                            m_strLockEmpID = m_strLockEmpID,
                                            m_strRegsterID = p_strRegisterId,
                                            m_strRemark = "临时解锁超时自动锁定"
                                        };

                                        List<Emr.EditorToolValueObject.clsEmrLock_VO> lst = new List<Emr.EditorToolValueObject.clsEmrLock_VO>();
                                        lst.Add(m_objLock);

                                        // lngDelTemp is reused for the lock result; the record is
                                        // shown as locked and the buttons are disabled only when
                                        // the lock call succeeds.
                                        lngDelTemp = m_objEmrLockDomain.m_lngLockCase(lst.ToArray());
                                        if (lngDelTemp > 0)
                                        {
                                            MessageBox.Show("此病历已被锁定，原因：临时解锁已超时，请到病历解锁申请界面申请解锁！");
                                            isEnable = false;
                                            editor.m_blnEnHeaderOrMark = false;
                                            SetBtnUnEnable();

                                            lblEditorMode.Content = lblEditorMode.Content + " 锁定";

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Still inside the unlock window: the user is shown the start
                                // time, the number of days and the computed deadline, and editing
                                // stays enabled.
                                string msg = string.Format("此病历从 {0} 开始,临时解锁 {1} 天,截止于：{2}", objUnlockTemp.m_dtmUnlockDate, objUnlockTemp.m_dblUnLockDelay, objUnlockTemp.m_dtmUnlockDate.AddDays(objUnlockTemp.m_dblUnLockDelay));
                                MessageBox.Show(msg);
                            }
                        }
                    }));
                   
                }

            }
           

            // A negative result or a missing record clears the editor and m_objCaseInfo, so later
            // code that reads m_objCaseInfo must not run after this return.
            if (lngRes < 0 || objTargetCaseInfo == null)
            {
                clsMessageBox.Show("获取病历失败！");
                m_objCaseInfo = null;
                editor.m_mthClear();
                return;
            }

           

            // Shared state for the rest of the form: the template ID, the status as a string (for
            // example an m_intStatus of 9 becomes "9"), and the record itself.
            m_strCaseTemplateId = objTargetCaseInfo.m_strCaseID;
            m_strCaseStuats = objTargetCaseInfo.m_intStatus.ToString();
            m_objCaseInfo = objTargetCaseInfo;


            clsBlockConditions objCondtions = null;
            string strCaseXaml = string.Empty;
            string strCaseType = string.Empty;
            string[] strArrInfos = null;
            jalmeDor.EmrEditor.Core.EditorStatus enmEStatus = EditorStatus.Add;

            // Both branches fill the same values and status, so p_strCaseType does not change what
            // is loaded here; the record's own m_strCaseType drives the type checks below.
            if (p_strCaseType != "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                // Nine entries in a fixed order: case ID, name, time-limit ID, creation date, case
                // type, normal paragraph ID, register ID, case sequence ID, and the creation date
                // again.
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId, objTargetCaseInfo.m_strCaseSeqID,objTargetCaseInfo.m_strCreatDate.ToString() };
                enmEStatus = EditorStatus.Add;
                strCaseType = objTargetCaseInfo.m_strCaseType;
            }
            else if (p_strCaseType == "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId,objTargetCaseInfo.m_strCaseSeqID, objTargetCaseInfo.m_strCreatDate.ToString() };
                strCaseType = objTargetCaseInfo.m_strCaseType;
                enmEStatus = EditorStatus.Add;
            }

            
            // With no global employee the ID is an empty string, which then takes part in the
            // privacy check and the creator comparison below.
            string strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_blnPrivate = m_objDomain.m_blnCheckPrivacyPermission(objTargetCaseInfo.m_strCaseID, strEmpId, objTargetCaseInfo.m_strCaseID);
            this.Dispatcher.Invoke(new Action(() =>
            {

                // For status "9" and type "6", each plain Run is renamed before loading: "<Run
                // Text="x"/>" becomes "<av:RunExt Text="x"/>", and the "</Run" replace renames the
                // closing tags in the same way.
                if (m_strCaseStuats == "9" && strCaseType == "6")
                {
                    string tmpPageTabXaml = strCaseXaml;
                    tmpPageTabXaml = tmpPageTabXaml.Replace("<Run", "<av:RunExt");
                    tmpPageTabXaml = tmpPageTabXaml.Replace("</Run", "</av:RunExt");
                    strCaseXaml = tmpPageTabXaml;
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);
                }
                else
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);

                // Status "0" records show their unedited text blocks in an opaque blue, ARGB 255,
                // 0, 140, 255.
                if (m_strCaseStuats == "0")

                    editor.m_mthSetUnEditedTextblockForeground(Color.FromArgb(255, 0, 140, 255));

                // Patient and paragraph data are refreshed for status "9", for type "2", or for
                // type "6" unless the status is "1". isEnableBlk ends up true only in the type "6"
                // case with a status other than "9" and "1"; for example type "2" with status "1"
                // gives false.
                if ((m_strCaseStuats == "9" || strCaseType == "2") || ((strCaseType == "6") && m_strCaseStuats != "1"))
                    {
                        bool isEnableBlk = false;
                        if (m_strCaseStuats == "9")
                            isEnableBlk = false;
                        else if (strCaseType == "6" && m_strCaseStuats != "1")
                            isEnableBlk = true;
                        m_mthDisplayPatientInfo(p_strRegisterId, strCaseType, null, false, isEnableBlk);

                        // Replaces matching paragraphs with the versions first created for this
                        // register, so it must run after m_mthLoad has built the document.
                        m_mthDisplayParagrapfInfo(p_strRegisterId);

                    }

                //设置病程记录专用相关Block值

                if (m_strCaseStuats == "9" && strCaseType != "2")
                {
                    // For status "9" records other than type "2", the record-date block is filled
                    // with the current time, using the block's own format string; nothing happens
                    // if the block is absent.
                    TextBlockExt tb = editor.m_strGetBlockByCode("BLK_RECORD_DATE");
                    if (tb != null)
                    {
                        clsGetCurrentTime recordInfo = new clsGetCurrentTime();
                        tb.Text = recordInfo.m_dtmDateTimeNow().ToString(tb.StrFormatstring);
                    }
                }
                m_mthHidePatientInfo();
                // Type "2" shows the section control buttons, type "3" makes its single paragraph
                // read-only and hides them, and every other type hides them.
                switch (strCaseType)
                {
                    case "2":
                        editor.m_mthSetCtrlSectionBtnVisible(true);

                        break;
                    case "3":
                        editor.m_blnSetOnlyOneParagraphReadOnly(true);
                        editor.m_mthSetCtrlSectionBtnVisible(false);
                        break;
                    default:
                        editor.m_mthSetCtrlSectionBtnVisible(false);
                        break;
                }

                // Conditions, the block-group and paragraph-group insert handlers and block
                // permissions are set up after loading, so they act on the loaded blocks.
                m_mthSetConditionsContrat();
                editor.InsertBlockGroupLst += new jalmeDor.EmrEditor.Controls.Editor.InsertBlockGroupLstHandler(editor_InsertBlockGroupLst);
                editor.InsertPrapGroupLst += new jalmeDor.EmrEditor.Controls.Editor.InsertPrapGroupLstHandler(editor_InsertPrapGroupLst);

                //设置Block权限
                m_mthSetBlockPermission();
                            
                // Even an editable record needs write permission for its template; the return here
                // leaves only this lambda, so the open-exception check after it still runs.
                if (isEnable)
                {
                    clsEditorDomain m_objEditorDomain = new clsEditorDomain();
                    if (!m_objEditorDomain.m_blnIsHaveWritePermission(objTargetCaseInfo.m_strCaseID))
                    {
                        SetBtnUnEnable();
                        clsMessageBox.Show("没有编辑权限！");
                        return;
                    }
                
                    else if(m_bnlIsCrossPatient)
                    {
                        // In cross-patient mode only the doctor who created the record keeps the
                        // buttons enabled.
                        if (strEmpId != objTargetCaseInfo.m_strCreatDoctorID)
                        {
                            SetBtnUnEnable();
                        }
                    }
                }
                else
                {
                    SetBtnUnEnable();
                }

            }));

            // If the editor reported an exception while opening the document, saving and editing
            // are blocked afterwards.
            if (editor.openExceptionFlag)
            {
                m_notCanSaveFlag();
            }

        }


        /// <summary>
        /// Disables every Label in gridSreach except the one named btnPrint, so printing stays
        /// possible; children that are not Labels are skipped.
        /// </summary>
        public void m_notCanSaveFlag() { 
            UIElementCollection uic = gridSreach.Children;
            foreach (UIElement item in uic)
            {
                Label lbl = item as Label;
                if (lbl == null)
                {
                    continue;
                }
                    if (lbl.Name != "btnPrint")
                    lbl.IsEnabled = false;
            }
            // Also clears the editor's m_blnEnEditOld flag; m_canSaveFlag below sets both back.
            editor.m_blnEnEditOld = false;
        }

        /// <summary>
        /// Reverse of m_notCanSaveFlag: re-enables the same Labels (all but btnPrint) and sets
        /// m_blnEnEditOld to true.
        /// </summary>
        public void m_canSaveFlag() {
            UIElementCollection uic = gridSreach.Children;
            foreach (UIElement item in uic)
            {
                Label lbl = item as Label;
                if (lbl == null)
                {
                    continue;
                }
                if (lbl.Name != "btnPrint")
                    lbl.IsEnabled = true;
            }
            editor.m_blnEnEditOld = true;
        }

        /// <summary>
        /// Loads a record without archive, lock, permission, patient-info or event-handler steps,
        /// reusing records already held in LoadedCaseInfo.
        /// </summary>
        public void m_mthLoadCaseForSilent(string p_strCaseSeqId,string p_strRegisterId, string p_strCaseType)
        {
            
            // The domain object is created on demand, so this can be called before the normal load
            // path has set it up.
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            Emr.EditorToolValueObject.clsCaseInfoVO objTargetCaseInfo = null;
            long lngRes = -1;

            bool isHaveLoad = false;
            // Cache lookup by register ID and case sequence ID; a hit sets lngRes to 1 so the
            // failure check passes, and the cached object itself becomes m_objCaseInfo.
            foreach (var item in LoadedCaseInfo)
            {
                if (item.m_strRegsterID == p_strRegisterId && item.m_strCaseSeqID == p_strCaseSeqId)
                {
                    objTargetCaseInfo = item;
                    isHaveLoad = true;
                    lngRes = 1;
                    break;
                }
            }
            if (!isHaveLoad)
            {
                // Only non-null results are cached, so a failed fetch is retried on the next call.
                lngRes = m_objDomain.m_objGetCaseInfoByCaseSeqId(p_strCaseSeqId, p_strRegisterId, out objTargetCaseInfo);
                if(objTargetCaseInfo != null)
                    LoadedCaseInfo.Add(objTargetCaseInfo);
            }
            

            // Same failure handling as the full loader: clear the editor and m_objCaseInfo, then
            // stop.
            if (lngRes < 0 || objTargetCaseInfo == null)
            {
                clsMessageBox.Show("获取病历失败！");
                m_objCaseInfo = null;
                editor.m_mthClear();
                return;
            }



            m_strCaseTemplateId = objTargetCaseInfo.m_strCaseID;
            m_strCaseStuats = objTargetCaseInfo.m_intStatus.ToString();
            m_objCaseInfo = objTargetCaseInfo;


            clsBlockConditions objCondtions = null;
            string strCaseXaml = string.Empty;
            string strCaseType = string.Empty;
            string[] strArrInfos = null;
            jalmeDor.EmrEditor.Core.EditorStatus enmEStatus = EditorStatus.Add;

            // As in m_mthLoadCase, both branches are identical, and the record's m_strCaseType
            // decides the Run rewrite below.
            if (p_strCaseType != "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId, objTargetCaseInfo.m_strCaseSeqID,objTargetCaseInfo.m_strCreatDate.ToString() };
                enmEStatus = EditorStatus.Add;
                strCaseType = objTargetCaseInfo.m_strCaseType;
            }
            else if (p_strCaseType == "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId,objTargetCaseInfo.m_strCaseSeqID, objTargetCaseInfo.m_strCreatDate.ToString() };
                strCaseType = objTargetCaseInfo.m_strCaseType;
                enmEStatus = EditorStatus.Add;
            }


            string strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // Only the load, the status "0" coloring and hiding patient info happen here; no
            // buttons are disabled and no handlers are attached.
            this.Dispatcher.Invoke(new Action(() =>
            {

                if (m_strCaseStuats == "9" && strCaseType == "6")
                {
                    string tmpPageTabXaml = strCaseXaml;
                    tmpPageTabXaml = tmpPageTabXaml.Replace("<Run", "<av:RunExt");
                    tmpPageTabXaml = tmpPageTabXaml.Replace("</Run", "</av:RunExt");
                    strCaseXaml = tmpPageTabXaml;
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);
                }
                else
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);

                if (m_strCaseStuats == "0")

                    editor.m_mthSetUnEditedTextblockForeground(Color.FromArgb(255, 0, 140, 255));

                m_mthHidePatientInfo();

            }));


        }



        /// <summary>
        /// Same as m_mthLoadCaseForSilent, but an uncached record is fetched through the CDR call
        /// with the hjalriria ID. The cache is shared, so a record already cached by the other
        /// loader is reused regardless of the hjalriria ID.
        /// </summary>
        public void m_mthLoadCaseForSilentByCDR(string p_strCaseSeqId, string p_strRegisterId, string p_strCaseType,string p_strHjalririaId)
        {

            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            Emr.EditorToolValueObject.clsCaseInfoVO objTargetCaseInfo = null;
            long lngRes = -1;

            bool isHaveLoad = false;
            foreach (var item in LoadedCaseInfo)
            {
                if (item.m_strRegsterID == p_strRegisterId && item.m_strCaseSeqID == p_strCaseSeqId)
                {
                    objTargetCaseInfo = item;
                    isHaveLoad = true;
                    lngRes = 1;
                    break;
                }
            }
            if (!isHaveLoad)
            {
                // On a cache miss the record is fetched through the CDR call; the result is cached
                // exactly as in m_mthLoadCaseForSilent.
                lngRes = m_objDomain.m_objGetCaseInfoByCaseSeqIdByCDR(p_strCaseSeqId, p_strRegisterId,p_strHjalririaId, out objTargetCaseInfo);
                if (objTargetCaseInfo != null)
                    LoadedCaseInfo.Add(objTargetCaseInfo);
            }


            // Same failure path as the other loaders.
            if (lngRes < 0 || objTargetCaseInfo == null)
            {
                clsMessageBox.Show("获取病历失败！");
                m_objCaseInfo = null;
                editor.m_mthClear();
                return;
            }



            m_strCaseTemplateId = objTargetCaseInfo.m_strCaseID;
            m_strCaseStuats = objTargetCaseInfo.m_intStatus.ToString();
            m_objCaseInfo = objTargetCaseInfo;


            clsBlockConditions objCondtions = null;
            string strCaseXaml = string.Empty;
            string strCaseType = string.Empty;
            string[] strArrInfos = null;
            jalmeDor.EmrEditor.Core.EditorStatus enmEStatus = EditorStatus.Add;

            if (p_strCaseType != "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId, objTargetCaseInfo.m_strCaseSeqID,objTargetCaseInfo.m_strCreatDate.ToString() };
                enmEStatus = EditorStatus.Add;
                strCaseType = objTargetCaseInfo.m_strCaseType;
            }
            else if (p_strCaseType == "2")
            {
                strCaseXaml = objTargetCaseInfo.m_strCaseXaml;
                strArrInfos = new string[] { objTargetCaseInfo.m_strCaseID, objTargetCaseInfo.m_strCaseName, objTargetCaseInfo.m_strTimeLimitID, objTargetCaseInfo.m_strCreatDate.ToString(),
                    objTargetCaseInfo.m_strCaseType, m_strGetNormalParagraphId(), p_strRegisterId,objTargetCaseInfo.m_strCaseSeqID, objTargetCaseInfo.m_strCreatDate.ToString() };
                strCaseType = objTargetCaseInfo.m_strCaseType;
                enmEStatus = EditorStatus.Add;
            }


            string strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            this.Dispatcher.Invoke(new Action(() =>
            {

                // The editor steps are the same limited set as in m_mthLoadCaseForSilent.
                if (m_strCaseStuats == "9" && strCaseType == "6")
                {
                    string tmpPageTabXaml = strCaseXaml;
                    tmpPageTabXaml = tmpPageTabXaml.Replace("<Run", "<av:RunExt");
                    tmpPageTabXaml = tmpPageTabXaml.Replace("</Run", "</av:RunExt");
                    strCaseXaml = tmpPageTabXaml;
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);
                }
                else
                    editor.m_mthLoad(strCaseXaml, enmEStatus, objCondtions, 0, strArrInfos);

                if (m_strCaseStuats == "0")

                    editor.m_mthSetUnEditedTextblockForeground(Color.FromArgb(255, 0, 140, 255));

                m_mthHidePatientInfo();

            }));


        }
        /// <summary>
        /// Strips equation and image source property elements from XAML; null or empty input is
        /// returned unchanged.
        /// </summary>
        public static string removeSoueceNode(string strXaml)
        {
            if (String.IsNullOrEmpty(strXaml))
            {
                return strXaml;
            }
            // Each alternative matches an opening tag whose text contains EquationEditor.Source or
            // ctlImageEx.Source, at least one character of content, and the nearest matching
            // closing tag. For example "<a:ctlImageEx.Source>abc</a:ctlImageEx.Source>" is
            // removed. Without RegexOptions.Singleline, "." does not match a newline, so content
            // that spans lines is not matched.
            Regex regxLevel = new Regex("(<[^>]*EquationEditor\\.Source[^>]*>(?:(?!<\\/[^>]*EquationEditor\\.Source[^>]*>).)+?<\\/[^>]*EquationEditor\\.Source>)|(<[^>]*ctlImageEx\\.Source[^>]*>(?:(?!<\\/[^>]*ctlImageEx\\.Source[^>]*>).)+?<\\/[^>]*ctlImageEx\\.Source>)");
            return regxLevel.Replace(strXaml, string.Empty);
        }
        /// <summary>
        /// Looks up a prepared print entry by register and sequence ID; on a hit it builds a fresh
        /// PreviewControl from that entry's document, XAML and page info and returns true. On a
        /// miss it returns false and leaves preControl as it was.
        /// </summary>
        public bool PrepairPrintCTLWithCase(string SeqId, string RegisterId)
        {
            bool result = false;

            foreach (var item in PrintCases)
            {
                if (item.RegisterId == RegisterId && item.SeqId == SeqId)
                {
                    preControl = new PreviewControl();
                    preControl.Document = item.doc;
                    preControl.StrXaml = item.StrXaml;
                    preControl.PageInfoNotClean = item.PageInfoNotClean;
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Always builds a new preview control from the current editor content, passing the same
        /// PrintCases list that PrepairPrintCTLWithCase searches.
        /// </summary>
        public void PrepairPrintCTL(string SeqId, string RegisterId)
        {
            preControl = new PreviewControl();
            jalmeDor.EmrEditor.Elements.CasePrintHelper.PreDataForPrint(this.editor, false, false, preControl, RegisterId, SeqId, this.PrintCases);
        }
        /// <summary>
        /// Replaces document paragraphs that have a table setup entry with the version of that
        /// paragraph first created for this register, made read-only.
        /// </summary>
        private void m_mthDisplayParagrapfInfo(string p_strRegisterId)
        {
            long lngRes = 0;
            

            // Collects every ParagraphExt in the loaded document; when there are none, nothing is
            // queried.
            List<ParagraphExt> lstParapExt = TreeHelper.FindChildren<ParagraphExt>(editor.Document).ToList<ParagraphExt>();
            if (lstParapExt!=null && lstParapExt.Count>0)
            {
                List<string> lstParapId = new List<string>();
                Emr.EditorToolValueObject.clsTBSetupInfoVO[] m_arrTBSetup = null;
                m_objDesignModeEditorDomain = new clsDesignModeEditorDomain();
                // Setup entries are read for the current template (m_strCaseTemplateId, which the
                // loaders set); success is judged by the out arrays, and lngRes is not checked.
                lngRes = m_objDesignModeEditorDomain.m_lngGetCaseTBSetupInfo(this.m_strCaseTemplateId, 0, out m_arrTBSetup);
                if (m_arrTBSetup != null && m_arrTBSetup.Length!=0)
                {
                    foreach (ParagraphExt p in lstParapExt)
                    {
                        foreach (Emr.EditorToolValueObject.clsTBSetupInfoVO vo in m_arrTBSetup)
                        {
                            // An ID is added once for each matching pair, so the same ID can
                            // appear more than once in lstParapId.
                            if (p.m_strParagraphId == vo.m_strParagraphID)
                            {
                                lstParapId.Add(p.m_strParagraphId);
                            }
                        }
                    }

                    if (lstParapId!=null && lstParapId.Count > 0)
                    {
                        Emr.EditorToolValueObject.clsParagraphFirstCreateVO[] m_arrPaparaFirstResult = null;
                        // Fetches the first-created XAML of the chosen paragraphs for this
                        // register.
                        lngRes = m_objDomain.m_lngGetPaXamlFirstCreate(p_strRegisterId, lstParapId, out m_arrPaparaFirstResult);
                        if (m_arrPaparaFirstResult!=null && m_arrPaparaFirstResult.Length != 0)
                        {

                            // Index-based loop so a replaced paragraph's slot can be updated in
                            // place; paragraphs with an empty ID are skipped.
                            for (int i = 0; i < lstParapExt.Count; i++)
                            {
                                if (!String.IsNullOrEmpty(lstParapExt[i].m_strParagraphId))
                                {
                                    foreach (Emr.EditorToolValueObject.clsParagraphFirstCreateVO obj in m_arrPaparaFirstResult)
                                    {
                                        if (lstParapExt[i].m_strParagraphId == obj.m_strParagraphID)
                                        {
                                            if (obj != null && obj.m_strParagraphXaml != null)
                                            {
                                                //去掉公式和图片
                                                Regex regxLevel = new Regex("(<[^>]*EquationEditor\\.Source[^>]*>(?:(?!<\\/[^>]*EquationEditor\\.Source[^>]*>).)+?<\\/[^>]*EquationEditor\\.Source>)|(<[^>]*ctlImageEx\\.Source[^>]*>(?:(?!<\\/[^>]*ctlImageEx\\.Source[^>]*>).)+?<\\/[^>]*ctlImageEx\\.Source>)");
                                                // The first pattern removes equation and ctlImageEx
                                                // source elements, the same ones removeSoueceNode
                                                // strips.
                                                obj.m_strParagraphXaml = regxLevel.Replace(obj.m_strParagraphXaml, string.Empty);
                                                // The second pass removes equation and plain Image
                                                // source elements; the XAML is changed in place on
                                                // the result object.
                                                regxLevel = new Regex("(<[^>]*EquationEditor\\.Source[^>]*>(?:(?!<\\/[^>]*EquationEditor\\.Source[^>]*>).)+?<\\/[^>]*EquationEditor\\.Source>)|(<[^>]*Image\\.Source[^>]*>(?:(?!<\\/[^>]*Image\\.Source[^>]*>).)+?<\\/[^>]*Image\\.Source>)");
                                                obj.m_strParagraphXaml = regxLevel.Replace(obj.m_strParagraphXaml, string.Empty);

                                                // Deletion flags are turned on before parsing, so
                                                // the inserted copy can be deleted in the editor.
                                                obj.m_strParagraphXaml = obj.m_strParagraphXaml.Replace("IsDeleteable=\"False\"", "IsDeleteable=\"True\"");
                                                object obj1 = "";
                                                // The parsed object is used only as a ParagraphExt;
                                                // every TextBlockExt inside it is then set
                                                // read-only.
                                                obj1 = XamlReader.Parse(obj.m_strParagraphXaml);
                                                ParagraphExt newParagraph = obj1 as ParagraphExt;
                                                //只读
                                                foreach (TextBlockExt tBlock in TreeHelper.FindChildren<TextBlockExt>(newParagraph))
                                                {
                                                    tBlock.IsReadOnly = true;
                                                }

                                                // The paragraph can sit in a SectionExt or directly
                                                // in the FlowDocumentExt; other parents are left
                                                // untouched.
                                                SectionExt sExt = lstParapExt[i].Parent as SectionExt;
                                                if (sExt != null)
                                                {
                                                    try
                                                    {
                                                        // The new paragraph is inserted before the old one
                                                        // and the old one is then removed, so the
                                                        // replacement keeps its position; errors are logged,
                                                        // not thrown.
                                                        sExt.Blocks.InsertBefore(lstParapExt[i], newParagraph);
                                                        sExt.Blocks.Remove(lstParapExt[i]);
                                                        // The list slot is set to the new paragraph so that
                                                        // any later match at this index refers to a block
                                                        // still in the document.
                                                        lstParapExt[i] = newParagraph;
                                                    }
                                                    catch (System.Exception ex)
                                                    {

                                                        new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                                                    }
                                                }
                                                else
                                                {
                                                    // For a top-level paragraph the same
                                                    // insert-then-remove swap is done on the flow
                                                    // document's Blocks.
                                                    FlowDocumentExt flowDE = lstParapExt[i].Parent as FlowDocumentExt;

                                                    //在这个段落的Block位置之前插入新段落块
                                                    if (flowDE != null)
                                                    {
                                                        try
                                                        {
                                                            flowDE.Blocks.InsertBefore(lstParapExt[i], newParagraph);
                                                            flowDE.Blocks.Remove(lstParapExt[i]);
                                                            lstParapExt[i] = newParagraph;
                                                        }
                                                        catch (System.Exception ex)
                                                        {

                                                            new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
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
                }
            }
            
        }

        /// <summary>
        /// 刷新已写病历的状态
        /// </summary>
        public void InvalidateRichtextBox()
        {
            // m_objCaseInfo is dereferenced here, so call this only after a successful load; a
            // failed load sets it to null.
            lblCaseStutas.Content = RefreshCaseStuats(m_objCaseInfo.m_intStatus);
            editor.m_blnIsHasPadding = true;
            // The document's current PagePadding is stored in thicknessStar and copied to the
            // CachePadding of every RichTextBoxEx under this control.
            editor.thicknessStar = editor.Document.PagePadding;
            List<RichTextBoxEx> rchs = TreeHelper.FindChildren<RichTextBoxEx>(this).ToList<RichTextBoxEx>();
            foreach (RichTextBoxEx item in rchs)
            {
                item.CachePadding = editor.thicknessStar;
            }
        }
    }

    
}
