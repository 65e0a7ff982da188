/*
 * Commits a case record for review, either by updating an existing record or by adding a new one,
 * and then locks the editor view. It also fills the editor's lists of text blocks, paragraphs and
 * template cases from m_objDomain, and gives the editor code-to-ID maps when it initializes. The
 * commit paths share state with the rest of the class: objCaseRecored, blnIsCaseRecord,
 * objCurrentSection and m_strRegisterID. The block loaders share dicBlock. Each commit first
 * builds case info through m_objGetclsCaseInfoVO and then sends it to the domain. On success it
 * snapshots the document text through m_mthSaveLasttext. Only the update path then switches the
 * view to read-only through SetBtnUnEnable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.Pub.Utility;
using jalmeDor.EmrEditor.ImageExt;
using jalmeDor.Emr.EditorTool.PatientDetailView;
using System.Windows.Documents;
using System.ComponentModel;
using System.Reflection;
namespace Emr.Editor
{
    /// <summary>
    /// frmEditCase.xaml 的交互逻辑
    /// </summary>
    public partial class frmEditCase : UserControl
    {
        /// <summary>
        /// Commits an existing record for review. It returns true only when the user answers Yes,
        /// the cancel flag stays false, the archive, lock, temporary-unlock and status checks all
        /// pass, and m_lngUpdateCommitCaseInfo returns a value from 1 to 9. Every other path
        /// returns false.
        /// </summary>
        private bool editor_evtCommitCaseData(jalmeDor.EmrEditor.Controls.clsOutCase p_objCaseData)
        {
            if (MessageBox.Show("是否将当前病历提交审核", "提交", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                int p_intErrorPara = 0;
                bool p_blnIsCancel = false;
                #region 上下文的外部的数据
                // Paragraphs waiting in objCaseRecored are moved into the outgoing case data. The
                // field is then cleared, so they are attached to one commit only.
                if (objCaseRecored != null)
                {
                    p_objCaseData.m_lstOutParagraph = objCaseRecored.m_lstOutParagraph;
                    objCaseRecored = null;
                }

                // m_objGetclsCaseInfoVO builds the value object sent to the domain. Through
                // p_blnIsCancel it can also report that the commit should stop.
                Emr.EditorToolValueObject.clsCaseInfoVO objCaseInfo = m_objGetclsCaseInfoVO(p_objCaseData, out p_blnIsCancel);
                #endregion

                // On cancel, both blnIsCaseRecord and objCurrentSection are reset, so the next
                // commit attempt does not carry them over.
                if (p_blnIsCancel)
                {
                    blnIsCaseRecord = false;
                    this.objCurrentSection = null;
                    return false;
                }
                else
                {
                    #region  检查病历归档的情况

                    // Any positive count from the archive query blocks the commit. The user is
                    // told to reopen the record.
                    if (m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(m_strRegisterID) > 0)
                    {
                        clsMessageBox.Show("病历已被归档，请重新打开病历查看！");
                        return false;
                    }
                    #endregion
                    #region 检查锁定
                    Emr.EditorToolValueObject.clsEmrLock_VO lockObj = null;
                    // The return code is ignored here. The commit is blocked by whether a lock
                    // object comes back at all.
                    m_objDomain.m_lngGetLockByID(objCaseInfo.m_strCaseSeqID, objCaseInfo.m_strRegsterID, out lockObj);
                    if (lockObj != null)
                    {
                        clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                        return false;
                    }
                    #endregion
                    #region 检查临时解锁
                    Emr.EditorToolValueObject.clsCaseUnlockTempVO unLockObj = null;
                    // A temporary unlock expires at its unlock date plus m_dblUnLockDelay days,
                    // and the delay may be fractional. For example, an unlock at 10:00 with a
                    // delay of 1.5 expires at 22:00 the next day. Before that moment the commit
                    // goes on unlocked.
                    m_objDomain.m_lngGetUnLockTempByID(objCaseInfo.m_strCaseSeqID, objCaseInfo.m_strRegsterID, out unLockObj);
                    if (unLockObj != null)
                    {
                        clsGetCurrentTime dateObj = new clsGetCurrentTime();
                        System.DateTime timeNow = dateObj.m_dtmDateTimeNow();
                        if (timeNow >= unLockObj.m_dtmUnlockDate.AddDays(unLockObj.m_dblUnLockDelay))
                        {
                            clsEmrLockDomain objLockDomain = new clsEmrLockDomain();                           
                            // The expired temporary unlock is deleted first. A new lock is written
                            // only if that delete reports a positive result.
                            long lngRev = objLockDomain.m_lngDelLockTemp(objCaseInfo.m_strCaseSeqID, objCaseInfo.m_strRegsterID);
                            if (lngRev > 0)
                            {
                                string strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                // The new lock has an empty lock ID and is stamped with the
                                // current login employee and the same server time used for the
                                // expiry test.
                                Emr.EditorToolValueObject.clsEmrLock_VO lockObjLast = new Emr.EditorToolValueObject.clsEmrLock_VO()
                                {
                                    m_strLockID = "",
                                    m_strCaseID = objCaseInfo.m_strCaseID,
                                    m_strCaseSeqID = objCaseInfo.m_strCaseSeqID,
                                    m_dtmRecordDate = timeNow,
                                    m_strLockEmpID = strEmpId,
                                    m_strRegsterID = objCaseInfo.m_strRegsterID,
                                    m_strRemark = "临时解锁超时自动锁定"
                                };
                                List<Emr.EditorToolValueObject.clsEmrLock_VO> listLock = new List<Emr.EditorToolValueObject.clsEmrLock_VO>();
                                listLock.Add(lockObjLast);
                                // The commit is refused only when the lock insert succeeds. If the
                                // insert returns 0 or less, control falls through to the status
                                // check below.
                                lngRev = objLockDomain.m_lngLockCase(listLock.ToArray());
                                if (lngRev > 0)
                                {
                                    clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                                    return false;
                                }
                            }
                        }
                    }
                    #endregion
                    #region 检查病历更新状态
                    // Only the first row's status_int is read. An empty or whitespace value counts
                    // as "no status" and lets the commit go on.
                    System.Data.DataTable dtbSourse = new System.Data.DataTable();
                    m_objDomain.m_lngGetCaseStatusByCaseSeqId(objCaseInfo.m_strRegsterID, objCaseInfo.m_strCaseSeqID, out dtbSourse);
                    if (dtbSourse.Rows.Count > 0)
                        if (dtbSourse.Rows[0]["status_int"].ToString().Trim() != "")
                        {
                            // Convert.ToInt32 needs the trimmed non-empty value to be numeric.
                            // Status 1, 2 or 3 blocks the commit, and any other number lets it
                            // through.
                            int intStatus = System.Convert.ToInt32(dtbSourse.Rows[0]["status_int"]);
                            if (intStatus == 1 || intStatus == 2 || intStatus == 3)
                            {
                                System.Windows.MessageBox.Show("病历状态已更新，请重新打开病历查看！");
                                return false;
                            }
                        }
                    #endregion

                    // A missing global employee or global patient turns into an empty string here,
                    // so the update call always gets non-null IDs.
                    System.String strCurrentEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    System.String strDepartMentID = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient.m_strDeptID;
                    // blnIsCaseRecord is passed in and then cleared whatever the outcome. A failed
                    // commit therefore does not keep the flag for a retry.
                    long lngReuslt = m_objDomain.m_lngUpdateCommitCaseInfo(objCaseInfo, out p_intErrorPara, blnIsCaseRecord, strCurrentEmpID, strDepartMentID);
                    blnIsCaseRecord = false;
                    // The range 1 to 9 means success. The value 10 is handled below as a
                    // review-setup error, and anything else is a general failure.
                    if (lngReuslt > 0 && lngReuslt < 10)
                    {
                        List<string> lstPara = new List<string>();
                        // Collects the IDs of every ParagraphExt in the live document, skipping
                        // paragraphs with a null ID. The list lstPe is reused by the loops below.
                        List<jalmeDor.EmrEditor.Elements.ParagraphExt> lstPe = TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.ParagraphExt>(editor.Document).ToList();
                        foreach (var v in lstPe)
                        {
                            if (v.m_strParagraphId != null)
                            {
                                lstPara.Add(v.m_strParagraphId);
                            }
                        }
                        //首次编辑段落插入数据库，满足条件仅首次提交
                        List<string> lstSet = new List<string>();
                        Emr.EditorToolValueObject.clsTBSetupInfoVO[] tbsetupInfo = null;
                        clsDesignModeEditorDomain m_objDesignDomain = new clsDesignModeEditorDomain();
                        // The paragraph IDs from the case's setup info for argument 0 form the
                        // first way a paragraph qualifies for first-creation storage.
                        lngReuslt = m_objDesignDomain.m_lngGetCaseTBSetupInfo(p_objCaseData.m_strCaseID, 0, out tbsetupInfo);
                        if (tbsetupInfo != null && tbsetupInfo.Length > 0)
                        {
                            foreach (var v in tbsetupInfo)
                            {
                                lstSet.Add(v.m_strParagraphID);
                            }
                        }
                        List<Emr.EditorToolValueObject.clsParagraphFirstCreateVO> lstVo = new List<Emr.EditorToolValueObject.clsParagraphFirstCreateVO>();
                        System.Data.DataTable dtbValue = new System.Data.DataTable();
                        // The returned table is expected to hold a paragraph ID in its first
                        // column. That column is the second way a paragraph qualifies.
                        lngReuslt = m_objDomain.m_lngGetIsExistConsistent(lstPara, out dtbValue);
                        // A paragraph qualifies if its ID appears in lstSet, which is checked
                        // first, or in the first column of dtbValue. For example, with paragraphs
                        // A, B and C, setup listing A and the table listing C, records are built
                        // for A and C, and B is skipped.
                        foreach (var v in lstPe)
                        {
                            bool blnIsYes = false;//初始段落为否
                            if (lstSet != null && lstSet.Count > 0)
                            {
                                foreach (var s in lstSet)
                                {
                                    if (v.m_strParagraphId == s.ToString())
                                    {
                                        blnIsYes = true;
                                        break;
                                    }
                                }
                            }
                            if (!blnIsYes)
                            {
                                if (dtbValue != null && dtbValue.Rows.Count > 0)
                                {
                                    foreach (System.Data.DataRow dr in dtbValue.Rows)
                                    {
                                        if (v.m_strParagraphId == dr[0].ToString())
                                        {
                                            blnIsYes = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (blnIsYes)
                            {
                                Emr.EditorToolValueObject.clsParagraphFirstCreateVO pragraphVo = new Emr.EditorToolValueObject.clsParagraphFirstCreateVO();
                                pragraphVo.m_strParagraphID = v.m_strParagraphId;
                                // XamlWriter.Save serializes the paragraph element in its current
                                // state, so the stored XAML reflects the text at the moment of
                                // commit.
                                pragraphVo.m_strParagraphXaml = XamlWriter.Save(v);
                                pragraphVo.m_strRegsterID = m_strRegisterID;
                                pragraphVo.m_strCaseSeqID = p_objCaseData.m_strCaseSeqID;
                                lstVo.Add(pragraphVo);
                            }
                        }
                        // This call is made even when no paragraph qualified, in which case it
                        // receives an empty array.
                        lngReuslt = m_objDomain.m_lngAlterParagraphIsFistCreate(lstVo.ToArray());
                        //首次提交数据
                        List<string> lstFirst = new List<string>();
                        // m_lngGetIsExistPaFirst returns, in lstFirst, the IDs for which a
                        // patient-level first-creation record should be added. Those records also
                        // carry the case ID.
                        lngReuslt = m_objDomain.m_lngGetIsExistPaFirst(m_strRegisterID, lstVo, out lstFirst);
                        if (lstFirst != null && lstFirst.Count > 0)
                        {
                            List<Emr.EditorToolValueObject.clsParagraphFirstCreateVO> lstPatientFirst = new List<Emr.EditorToolValueObject.clsParagraphFirstCreateVO>();
                            foreach (var v in lstPe)
                            {
                                // The nested loops emit one record for each matching pair. A
                                // document paragraph whose ID appears twice in lstFirst, or two
                                // paragraphs sharing an ID, produce more than one record.
                                foreach (var i in lstFirst)
                                {
                                    if (v.m_strParagraphId == i.ToString())
                                    {
                                        Emr.EditorToolValueObject.clsParagraphFirstCreateVO patientVo = new Emr.EditorToolValueObject.clsParagraphFirstCreateVO();
                                        patientVo.m_strRegsterID = m_strRegisterID;
                                        patientVo.m_strCaseID = p_objCaseData.m_strCaseID;
                                        patientVo.m_strCaseSeqID = p_objCaseData.m_strCaseSeqID;
                                        patientVo.m_strParagraphID = v.m_strParagraphId;
                                        patientVo.m_strParagraphXaml = XamlWriter.Save(v);
                                        lstPatientFirst.Add(patientVo);
                                    }
                                }
                            }
                            // The insert is skipped when no document paragraph matched lstFirst.
                            if (lstPatientFirst != null && lstPatientFirst.Count > 0)
                            {
                                lngReuslt = m_objDomain.m_lngAddParagraphIsFistCreate(lstPatientFirst.ToArray());
                            }
                        }

                        // After success, the text snapshot is taken before the view is locked. The
                        // status label is refreshed with status 3, and RefreshCaseList is raised
                        // with null arguments if anyone subscribed.
                        MessageBox.Show("提交成功.");
                        m_mthSaveLasttext();
                        this.lblCaseStutas.Content = RefreshCaseStuats(3);
                        if (RefreshCaseList != null)
                            RefreshCaseList(null, null);

                        this.SetBtnUnEnable();
                        return true;
                    }
                    else if (lngReuslt == 10)
                    {
                        // Result 10 names a three-level review setup problem. The current section,
                        // if any, is marked as not committed and outlined in red.
                        MessageBox.Show("提交失败!请检查是否正确设置三级审核。");
                        if (objCurrentSection != null)
                        {
                            objCurrentSection.m_blnIsCommited = false;
                            objCurrentSection.BorderBrush = System.Windows.Media.Brushes.Red;
                        }
                        return false;
                    }
                    else
                    {
                        // Any remaining result, such as 0, a negative value or a value above 10,
                        // is a general failure. It gets the same section marking as result 10.
                        MessageBox.Show("提交失败!");
                        if (objCurrentSection != null)
                        {
                            objCurrentSection.m_blnIsCommited = false;
                            objCurrentSection.BorderBrush = System.Windows.Media.Brushes.Red;
                        }
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Turns the form read-only. Every Label in gridSreach except the one named btnPrint is
        /// disabled, while other child types are left as they are. The editor's edit, section and
        /// header/mark flags are then cleared, and its text box becomes read-only with a grey
        /// background of RGB 242,242,242.
        /// </summary>
        private void SetBtnUnEnable()
        {
            System.Windows.Controls.UIElementCollection objCol = this.gridSreach.Children;
            foreach (UIElement uie in objCol)
            {
                Label btn = uie as System.Windows.Controls.Label;
                if (btn == null)
                {
                    continue;
                }
                if (btn.Name != "btnPrint")
                    btn.IsEnabled = false;
            }
            this.lblEditorMode.Content = "只读";
            this.editor.m_blnEnEdit = false;
            this.editor.m_blnEnEditOld = false;
            this.editor.m_blnEnSection = false;
            this.editor.m_blnEnHeaderOrMark = false;
            this.editor.TextBox.IsReadOnly = true;
            this.editor.TextBox.Background = new SolidColorBrush(Color.FromRgb(242, 242, 242));
            //使病历文档置为只读
            List<System.Windows.Controls.Control> lstControl = TreeHelper.FindChildren<System.Windows.Controls.Control>(this.editor.Document).ToList();
            foreach (System.Windows.Controls.Control s in lstControl)
            {
                s.IsEnabled = false;
            }
            List<System.Windows.FrameworkElement> lstTextBlock = TreeHelper.FindChildren<System.Windows.FrameworkElement>(this.editor.Document).ToList();
            foreach (System.Windows.FrameworkElement obj in lstTextBlock)
            {
                obj.IsEnabled = false;
            }

            // Tables lose dragging and their context menu, so they cannot be rearranged from the
            // read-only view.
            List<jalmeDor.EmrEditor.Elements.TableEx> lstTable = TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.TableEx>(this.editor.Document).ToList();
            foreach (jalmeDor.EmrEditor.Elements.TableEx tb in lstTable)
            {
                tb.IsDragging = false;
                tb.ContextMenu = null;
            }
            // Sections are disabled and lose their context menu in the same way.
            List<jalmeDor.EmrEditor.Elements.SectionExt> lstSection = TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.SectionExt>(this.editor.Document).ToList();
            foreach (jalmeDor.EmrEditor.Elements.SectionExt sct in lstSection)
            {
                sct.IsEnabled = false;
                sct.ContextMenu = null;
            }
            // The color passed here has an alpha of 0, with RGB 0,140,255.
            this.editor.m_mthSetUnEditedTextblockForeground(Color.FromArgb(0, 0, 140, 255));
            this.editor.UnEnableMenuItem();
        }
        /// <summary>
        /// Stores the document text as TextRange's non-public Xml property in editor.strLastText.
        /// The range runs from the start of TextBox.Document to the end of editor.Document. The
        /// call needs that property to exist at runtime, because GetProperty returns null if it
        /// does not.
        /// </summary>
        public void m_mthSaveLasttext()
        {
            TextRange txt = new TextRange(this.editor.TextBox.Document.ContentStart, this.editor.Document.ContentEnd);
            this.editor.strLastText = txt.GetType().GetProperty("Xml", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(txt, null).ToString();
        }

        /// <summary>
        /// Commits a newly created record. Unlike the update path, it runs no archive, lock, unlock
        /// or status checks, stores no paragraph first-creation records and does not switch the
        /// view to read-only. It returns true only when the user answers Yes, the cancel flag stays
        /// false and the add call returns 1 to 9.
        /// </summary>
        private bool editor_evtCommitCaseNewData(jalmeDor.EmrEditor.Controls.clsOutCase p_objCaseData)
        {
            if (MessageBox.Show("是否将当前病历提交审核", "提交", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                bool p_blnIsCancel = false;
                #region 上下文的外部的数据
                if (objCaseRecored != null)
                {
                    p_objCaseData.m_lstOutParagraph = objCaseRecored.m_lstOutParagraph;
                    objCaseRecored = null;
                }
                Emr.EditorToolValueObject.clsCaseInfoVO objCaseInfo = m_objGetclsCaseInfoVO(p_objCaseData, out p_blnIsCancel);
                #endregion

                #region 流程性病历处理 主要是控制了创建时间和签名时间等一系列和修改相关内容

                // When m_blnIsMultiple is set, the creation date built by m_objGetclsCaseInfoVO is
                // kept. Otherwise it is replaced with the current server time.
                if (m_blnIsMultiple)
                {
                }
                else
                {
                    clsGetCurrentTime objCurTime = new clsGetCurrentTime();
                    System.DateTime timeNow = objCurTime.m_dtmDateTimeNow();
                    objCaseInfo.m_strCreatDate = timeNow;
                }

                #endregion

                if (p_blnIsCancel)
                {
                    blnIsCaseRecord = false;
                    this.objCurrentSection = null;
                    return false;
                }
                else
                {
                    string strCurrentEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee==null? "" :jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    // m_lngAddCommitCaseInfo uses the same result codes as the update path: 1 to 9
                    // for success, 10 for a review-setup problem, anything else for failure.
                    // blnIsCaseRecord is cleared right after the call in every case.
                    long lngReuslt = m_objDomain.m_lngAddCommitCaseInfo(objCaseInfo, blnIsCaseRecord, strCurrentEmpID);
                    blnIsCaseRecord = false;
                    if (lngReuslt > 0 && lngReuslt < 10)
                    {
                        MessageBox.Show("提交成功.");
                        m_mthSaveLasttext();

                        return true;
                    }
                    else if (lngReuslt == 10)
                    {
                        MessageBox.Show("提交失败!请检查是否正确设置三级审核。");
                        if (objCurrentSection != null)
                        {
                            objCurrentSection.m_blnIsCommited = false;
                            objCurrentSection.BorderBrush = System.Windows.Media.Brushes.Red;
                        }
                        return false;
                    }
                    else
                    {
                        MessageBox.Show("提交失败.");
                        if (objCurrentSection != null)
                        {
                            objCurrentSection.m_blnIsCommited = false;
                            objCurrentSection.BorderBrush = System.Windows.Media.Brushes.Red;
                        }
                        return false;
                    }
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Rebuilds p_lstBlock from the simple-block query and creates m_objDomain first if it is
        /// missing. The returned array must not be null, because foreach would throw. dicBlock is
        /// cleared and refilled with every non-deleted block that has an ID, whatever its type; a
        /// repeated ID keeps the last one. Only blocks of type Simble go into the list, and each is
        /// forced to check its numeric range, be deletable and be editable.
        /// </summary>
        private void editor_evtLoadSimbleBlockList(ref List<jalmeDor.EmrEditor.Controls.clsTextBlock> p_lstBlock)
        {
            p_lstBlock = new List<jalmeDor.EmrEditor.Controls.clsTextBlock>();
            Emr.EditorValueObject.clsTextBlockVO[] p_LstPara = null;
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            m_objDomain.m_lngGetTextSimbleBlockList(out p_LstPara);
            jalmeDor.EmrEditor.Controls.clsTextBlock OnePara = null;
            dicBlock.Clear();
            foreach (Emr.EditorValueObject.clsTextBlockVO objPara in p_LstPara)
            {
                if (objPara == null || objPara.m_blnIsDeleteFlag)
                    continue;
                if (!string.IsNullOrEmpty(objPara.m_strBlockID))
                    dicBlock[objPara.m_strBlockID] = objPara;
                if (objPara.m_intTextBlockType == (int)TextBlockExtType.Simble)
                {
                    // Of the block loaders, only this one copies m_strIsSelectBlock into
                    // m_strMutiSelect.
                    OnePara = new jalmeDor.EmrEditor.Controls.clsTextBlock
                    {
                        m_strBlockID = objPara.m_strBlockID,
                        m_strBlockName = objPara.m_strBlockName,
                        m_strDefaultValue = objPara.m_strDefaultValue,
                        m_dblMaxValue = objPara.m_dblMaxValue,
                        m_dblMinValue = objPara.m_dblMinValue,
                        m_blnIsCheckNumRange = true,
                        m_blnIsDeleteable = true,
                        m_blnIsReadOnly = false,
                        m_strMutiSelect = objPara.m_strIsSelectBlock,
                        m_tbkBlockType = (TextBlockExtType)objPara.m_intTextBlockType,
                        m_strPatient_VO_Member = objPara.m_strPatient_VO_Member,
                        m_intEmrSignType = objPara.m_intEmrSignType
                    };
                    p_lstBlock.Add(OnePara);
                }
            }
        }

        /// <summary>
        /// Loads blocks of type ID 10 and keeps only those whose block type is Operation. This
        /// loader does not touch dicBlock. Range checking, deletability and edit rights are set the
        /// same way as for simple blocks.
        /// </summary>
        private void editor_evtLoadOperationList(ref List<jalmeDor.EmrEditor.Controls.clsTextBlock> p_lstBlock)
        {
            p_lstBlock = new List<jalmeDor.EmrEditor.Controls.clsTextBlock>();
            Emr.EditorValueObject.clsTextBlockVO[] p_LstPara = null;
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            m_objDomain.m_lngGetTextBlockListByTypeId(10, out p_LstPara);

            jalmeDor.EmrEditor.Controls.clsTextBlock OnePara = null;
            foreach (Emr.EditorValueObject.clsTextBlockVO objPara in p_LstPara)
            {
                if (objPara == null || objPara.m_blnIsDeleteFlag)
                    continue;
                if (objPara.m_intTextBlockType == (int)TextBlockExtType.Operation)
                {
                    OnePara = new jalmeDor.EmrEditor.Controls.clsTextBlock
                    {
                        m_strBlockID = objPara.m_strBlockID,
                        m_strBlockName = objPara.m_strBlockName,
                        m_strDefaultValue = objPara.m_strDefaultValue,
                        m_dblMaxValue = objPara.m_dblMaxValue,
                        m_dblMinValue = objPara.m_dblMinValue,
                        m_blnIsCheckNumRange = true,
                        m_blnIsDeleteable = true,
                        m_blnIsReadOnly = false,
                        m_tbkBlockType = (TextBlockExtType)objPara.m_intTextBlockType,
                        m_strPatient_VO_Member = objPara.m_strPatient_VO_Member,
                        m_intEmrSignType = objPara.m_intEmrSignType
                    };
                    p_lstBlock.Add(OnePara);
                }
            }
        }
        /// <summary>
        /// Has the same flow as the simple-block loader, but reads the general block list and
        /// leaves m_strMutiSelect unset. It also clears and refills dicBlock, so whichever loader
        /// runs last decides its contents.
        /// </summary>
        private void editor_evtLoadBlockList(ref List<jalmeDor.EmrEditor.Controls.clsTextBlock> p_lstBlock)
        {
            p_lstBlock = new List<jalmeDor.EmrEditor.Controls.clsTextBlock>();
            Emr.EditorValueObject.clsTextBlockVO[] p_LstPara = null;
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            m_objDomain.m_lngGetTextBlockList(out p_LstPara);
            jalmeDor.EmrEditor.Controls.clsTextBlock OnePara = null;
            dicBlock.Clear();
            foreach (Emr.EditorValueObject.clsTextBlockVO objPara in p_LstPara)
            {
                if (objPara == null || objPara.m_blnIsDeleteFlag)
                    continue;
                if (!string.IsNullOrEmpty(objPara.m_strBlockID))
                    dicBlock[objPara.m_strBlockID] = objPara;
                if (objPara.m_intTextBlockType == (int)TextBlockExtType.Simble)
                {
                    OnePara = new jalmeDor.EmrEditor.Controls.clsTextBlock
                    {
                        m_strBlockID = objPara.m_strBlockID,
                        m_strBlockName = objPara.m_strBlockName,
                        m_strDefaultValue = objPara.m_strDefaultValue,
                        m_dblMaxValue = objPara.m_dblMaxValue,
                        m_dblMinValue = objPara.m_dblMinValue,
                        m_blnIsCheckNumRange = true,
                        m_blnIsDeleteable = true,
                        m_blnIsReadOnly = false,
                        m_tbkBlockType = (TextBlockExtType)objPara.m_intTextBlockType,
                        m_strPatient_VO_Member = objPara.m_strPatient_VO_Member,
                        m_intEmrSignType = objPara.m_intEmrSignType
                    };
                    p_lstBlock.Add(OnePara);
                }
            }
        }

        /// <summary>
        /// Converts every non-deleted paragraph into an editor paragraph. The command name reuses
        /// the paragraph name, and the type is always Append.
        /// </summary>
        private void editor_evtLoadParagraphList(ref List<jalmeDor.EmrEditor.Controls.clsParagraph> p_lstParagraph)
        {
            p_lstParagraph = new List<clsParagraph>();
            Emr.EditorValueObject.clsParagraphVo[] p_LstPara = null;
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            m_objDomain.m_lngGetParagraphList(out p_LstPara);
            jalmeDor.EmrEditor.Controls.clsParagraph OnePara = null;

            foreach (Emr.EditorValueObject.clsParagraphVo ParagraphInfo in p_LstPara)
            {
                if (ParagraphInfo == null || ParagraphInfo.m_blnIsDeleteFlag)
                    continue;
                OnePara = new jalmeDor.EmrEditor.Controls.clsParagraph
                {
                    m_strParagraphID = ParagraphInfo.m_strParagraphID,
                    m_strParagraphName = ParagraphInfo.m_strParagraphName,
                    m_strCode = ParagraphInfo.m_strCode,
                    m_strParagraphCmdName = ParagraphInfo.m_strParagraphName,
                    m_typeEnum = ParagraphExtEnum.Append,
                    m_intIsConsistent = ParagraphInfo.m_intIsConsistent
                };
                p_lstParagraph.Add(OnePara);
            }
        }
        /// <summary>
        /// Loads template cases of type 4 as Section entries, skipping null entries. Unlike the
        /// other loaders, it does not create m_objDomain, so the field must already be set.
        /// </summary>
        private void editor_evtLoadProCaseInfoList(ref List<jalmeDor.EmrEditor.Controls.clsCaseInfo> p_lstCases)
        {
            p_lstCases = new List<clsCaseInfo>();
            Emr.EditorToolValueObject.clsCaseTemplateVO[] p_LstCaseInfo = null;

            m_objDomain.m_lngGetCaseTemplateListByType(Convert.ToInt32("4"), out p_LstCaseInfo);
            jalmeDor.EmrEditor.Controls.clsCaseInfo OneCase = null;

            foreach (Emr.EditorToolValueObject.clsCaseTemplateVO ParagraphInfo in p_LstCaseInfo)
            {
                if (ParagraphInfo == null)
                    continue;
                OneCase = new jalmeDor.EmrEditor.Controls.clsCaseInfo
                {
                    m_strCaseID = ParagraphInfo.m_strCaseID,
                    m_strCaseName = ParagraphInfo.m_strCaseName,
                    m_strDefaultXAMLValue = ParagraphInfo.m_strCaseXaml,
                    m_tbkBlockType = SectionExtType.Section
                };
                p_lstCases.Add(OneCase);
            }
        }

        /// <summary>
        /// Only shows a message. Cancel is never set, so closing goes ahead.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            MessageBox.Show("OnClosing 子窗口要被关闭了");
        }
        /// <summary>
        /// Runs only while LoadedCaseInfo is empty. It builds a paragraph code-to-ID map and a
        /// block code-to-ID map and hands both to the editor. A null result array gives an empty
        /// map that is still passed on. A repeated code makes Dictionary.Add throw.
        /// </summary>
        void UserControl_Initialized(object sender, EventArgs e)
        {
            if (LoadedCaseInfo.Count > 0)
                return;
            Emr.EditorToolValueObject.clsCaseParStructVO[] poStrucList = null;
            this.m_objDomain.m_lngGetParStruct(out poStrucList);
            Dictionary<string, string> par = new Dictionary<string, string>();
            if (poStrucList != null)
            {
                foreach (Emr.EditorToolValueObject.clsCaseParStructVO vo in poStrucList)
                {
                    par.Add(vo.m_strParCode, vo.m_strParagraphID);
                }
            }
            this.editor.m_mthSetParStruct(par);
            Dictionary<string, string> block = new Dictionary<string, string>();
            Emr.EditorToolValueObject.clsBlockStructVO[] BloStrucList = null;
            this.m_objDomain.m_lngGetBlockStruct(out BloStrucList);
            if (BloStrucList != null)
            {
                foreach (Emr.EditorToolValueObject.clsBlockStructVO vo in BloStrucList)
                {
                    block.Add(vo.m_strBlockCode, vo.m_strBlockID);
                }
            }
            this.editor.m_mthSetBlockStruct(block);
        }

        private void btnTypeSetting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // btnTypeSetting.Tag must hold a bool, or the cast throws. The flipped value is
            // written back to Tag, so each click toggles: a Tag of true turns the setting off and
            // leaves Tag false.
            this.editor.m_blnShowTypeSetting = !(bool)btnTypeSetting.Tag;
            btnTypeSetting.Tag = this.editor.m_blnShowTypeSetting;
        }
    }
}
