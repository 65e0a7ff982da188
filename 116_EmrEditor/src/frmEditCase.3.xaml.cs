/*
 * Handlers for a WPF case editor that fetch constraint, permission and diagnosis-check data
 * through m_objDomain and push it into the editor or its elements. Paragraph and text block
 * constraint rules arrive as value objects and are copied field by field into editor-side
 * condition objects. They are handed to editor methods either for one constraint group or for
 * every ID found in the document tree. Permission and masking passes walk the TextBlockExt
 * children that TreeHelper finds and set IsDeleteable, IsReadOnly or masked text on them.
 * Diagnosis, syndrome and operation handlers open a code lookup dialog, check diagnoses against
 * lab results, and call back into the requesting text block only when every check passes, while
 * sub-course handlers insert a deep-copied template section at a computed position or remove the
 * section under the caret.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Controls;
using System.Windows.Interop;
using jalmeDor.Pub.DictionaryTool.Gui;
using System.Windows.Threading;
using Emr.EditorValueObject;
using jalmeDor.Emr.EditorTool.PatientDetailView;
using jalmeDor.EmrEditor.Core;
using Emr.EditorModule;
using Emr.EditorToolValueObject;
using System.ComponentModel;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace Emr.Editor
{
    /// <summary>
    /// Interaction logic for frmEditCase.xaml
    /// </summary>
    public partial class frmEditCase : UserControl
    {
        #region ///约束条件的解释类
        /// <summary>
        /// 约束条件的解释类
        /// </summary>
        private void editor_InsertPrapGroupLst(object obj, List<string> blocks)
        {
            // obj is cast directly, so any argument that is not a string throws
            // InvalidCastException; a null argument becomes a null group ID inside the one-element
            // list below.
            string strContrGroupId = (string)obj;

            clsBlockPrapRelVO[] prapConstraints = null;
            // Fetches paragraph rules for this single constraint group, narrowed by the block IDs
            // the caller passes; if nothing comes back the array stays null and the editor
            // receives an empty list.
            m_objDomain.m_lngGetBlockPrapContratGroupFix(out prapConstraints, new List<string> { strContrGroupId }, blocks);
            List<clsBlockPrapContratGroupData> prapconstraintgroup = new List<clsBlockPrapContratGroupData>();

            if (prapConstraints != null)
            {
                // Each paragraph relation becomes one group entry holding its target paragraph ID
                // and behavior code, plus its conditions copied field by field, including both
                // bound strings unchanged.
                foreach (clsBlockPrapRelVO m in prapConstraints)
                {
                    clsBlockPrapContratGroupData prapconstraint = new clsBlockPrapContratGroupData();
                    prapconstraint.m_strPrapID = m.m_strConstraintPrapId;
                    prapconstraint.m_intConstraintBehavior = m.m_intBehavior;
                    List<clsBlockConditionData> blockconditions = new List<clsBlockConditionData>();
                    foreach (clsBlockCondition_VO v in m.m_objBlockConditionsArr)
                    {
                        clsBlockConditionData blockcondition = new clsBlockConditionData();
                        blockcondition.m_intCompmth = v.m_intCompmth;
                        blockcondition.m_intConditionType = v.m_intConditionType;
                        blockcondition.m_intTextBlockType = v.m_intTextBlockType;
                        blockcondition.m_strBlockConditionsID = v.m_strBlockConditionsID;
                        blockcondition.m_strBlockId = v.m_strBlockId;
                        blockcondition.m_strBlockName = v.m_strBlockName;
                        blockcondition.m_strBlockValue = v.m_strBlockValue;
                        blockcondition.m_strConditionId = v.m_strConditionId;
                        blockcondition.m_strContrGroupId = v.m_strContrGroupId;
                        blockcondition.m_strValueA = v.m_strValueA;
                        blockcondition.m_strValueB = v.m_strValueB;
                        blockconditions.Add(blockcondition);
                    }
                    prapconstraint.m_objBlockConditionArr = blockconditions.ToArray();
                    prapconstraintgroup.Add(prapconstraint);
                }
                
            }
            // The editor is called even when the list is empty, so every invocation of this
            // handler reaches m_InsertPrapGroupLst.
            editor.m_InsertPrapGroupLst(prapconstraintgroup);
        }
        #endregion

        #region 文本块flowdocument类的解释类
        private void editor_InsertBlockGroupLst(object obj)
        {
            // Same cast rule as the paragraph variant: a non-string argument throws, and null is
            // passed on as a null group ID.
            string strContrGroupId = (string)obj;

            clsTextBlockRelVO[] blockConstraints = null;
            // Block-level rules for one constraint group; unlike the paragraph query, this one
            // takes no block filter.
            m_objDomain.m_lngGetBlockContratGroupFix(out blockConstraints, new List<string> { strContrGroupId });
            List<clsBlockContratGroupData> blockconstraintgroup = new List<clsBlockContratGroupData>();
            if (blockConstraints != null)
            {
                // Each block relation yields its target block ID and behavior code, plus a
                // converted condition list, as in the paragraph mapping.
                foreach (clsTextBlockRelVO m in blockConstraints)
                {
                    clsBlockContratGroupData blockconstraint = new clsBlockContratGroupData();
                    blockconstraint.m_strBlockID = m.m_strConstraintBlockId;
                    blockconstraint.m_intConstraintBehavior = m.m_intBehavior;
                    List<clsBlockConditionData> blockconditions = new List<clsBlockConditionData>();
                    foreach (clsBlockConditionsVO v in m.m_BlockConditionsArr)
                    {
                        clsBlockConditionData blockcondition = new clsBlockConditionData();
                        blockcondition.m_intCompmth = v.m_intCompmth;
                        blockcondition.m_intConditionType = v.m_intConditionType;
                        blockcondition.m_intTextBlockType = v.m_intTextBlockType;
                        blockcondition.m_strBlockId = v.m_strBlockId;
                        blockcondition.m_strBlockName = v.m_strBlockName;
                        blockcondition.m_strBlockValue = v.m_strBlockValue;
                        blockcondition.m_strConditionId = v.m_strConditionId;
                        blockcondition.m_strContrGroupId = v.m_strContrGroupId;
                        // The block value object stores its bounds as doubles, and
                        // Convert.ToString formats them with the current culture. For example, 1.5
                        // becomes "1.5" or "1,5" depending on regional settings, whereas the
                        // paragraph path copies its bounds as strings.
                        blockcondition.m_strValueA = Convert.ToString(v.m_dblValueA);
                        blockcondition.m_strValueB = Convert.ToString(v.m_dblValueB);
                        blockconditions.Add(blockcondition);
                    }
                    blockconstraint.m_objBlockConditionArr = blockconditions.ToArray();
                    blockconstraintgroup.Add(blockconstraint);
                }
            }
            // The converted block rules go to m_InsertBlock, even when the list is empty.
            editor.m_InsertBlock(blockconstraintgroup);
        }
        #endregion

        #region 刷新病程状态

        //刷新病程状态
        private string RefreshCaseStuats(int iStatus)
        {
            // Codes not listed in the switch fall through and return this empty string, so a
            // status such as 4 gets no label.
            string sReturnValue = "";

            // Maps a stored status code to its display label. For example, 1 gives "完成" and 9
            // gives "新建*"; the order of the cases has no effect.
            switch (iStatus)
            {
                case 9:
                    sReturnValue = "新建*";
                    break;
                case 0:
                    sReturnValue = "未完成";
                    break;
                case 1:
                    sReturnValue = "完成";
                    break;
                case 2:
                    sReturnValue = "作废";
                    break;
                case 3:
                    sReturnValue = "提交";
                    break;
            }
            return sReturnValue;
        }
        #endregion

        #region 根据权限设置段落和文本块是否被编辑
        //根据权限设置段落和文本块是否被编辑
        private void m_mthSetBlockPermission()
        {
           //设置文本块是否允许编辑
            IEnumerable<TextBlockExt> textblockList = TreeHelper.FindChildren<TextBlockExt>(editor.Document); 
            if (textblockList != null)
            {
                clsCasePermissionVO casePermissions;
                List<clsCasePermissionVO> paraPermissions;
                List<clsCasePermissionVO> blockPermissions;
                // Falls back to an empty employee ID when no global employee is set, and the
                // permission query still runs with that value.
                string strEmployeeId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // Loads case, paragraph and block permissions for the current case template and
                // employee; only the block list is applied below.
                m_objDomain.m_lngGetParagNBlockPermissionByCaseId(m_strCaseTemplateId, strEmployeeId, out casePermissions, out paraPermissions, out blockPermissions);
                // If no block permissions come back, every text block keeps the flags it already
                // had.
                if (blockPermissions != null)
                {
                    foreach (TextBlockExt textblock in textblockList)
                    {
                        // A block without an ID cannot match any permission row, so it is left
                        // unchanged.
                        if (string.IsNullOrWhiteSpace( textblock.m_strTextBlockId ))
                        {
                            continue;
                        }

                        // Linear search in which the first row whose ID matches wins, so later
                        // duplicates are ignored. A block with no matching row keeps its existing
                        // flags.
                        foreach (clsCasePermissionVO blockpermission in blockPermissions)
                        {
                            if (textblock.m_strTextBlockId == blockpermission.m_strParaOrBlockId )
                            {
                                // Deletable only when the value is exactly 1, and read-only only
                                // when the writeable value is exactly 0. Any other writeable
                                // value, such as 2, leaves the block editable.
                                textblock.IsDeleteable = (blockpermission.m_intIsDeleteable == 1);
                                textblock.IsReadOnly = (blockpermission.m_intIsWriteable == 0);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 读取所有文本块或段落的约束条件
        //读取所有文本块或段落的约束条件
        private void m_mthSetConditionsContrat()
        {
            //1设置文本块约束条件
            List<TextBlockExt> textblockList = TreeHelper.FindChildren<TextBlockExt>(editor).ToList();         //获取文本块集合
            // Gathers the IDs of every text block in the editor tree. Only null IDs are skipped,
            // so empty strings still go into the queries, unlike the whitespace check used for
            // permissions.
            List<string> blocks = new List<string>();
            foreach(TextBlockExt item in textblockList){
                if(item.m_strTextBlockId!=null)
                    blocks.Add(item.m_strTextBlockId);
            }
            // Paragraph IDs are gathered the same way, again skipping only null IDs.
            List<ParagraphExt> paragraphList = TreeHelper.FindChildren<ParagraphExt>(editor).ToList();         //获取段落集合
            List<string> paraps = new List<string>();
            foreach(ParagraphExt item in paragraphList){
                if(item.m_strParagraphId!=null)
                    paraps.Add(item.m_strParagraphId);
            }
            clsBlockPrapRelVO[] prapConstraints = null;
            // Paragraph rules are requested for all paragraph IDs together with all block IDs, in
            // one query.
            m_objDomain.m_lngGetBlockPrapContratGroupFix(out prapConstraints, paraps,blocks);
            List<clsBlockPrapContratGroupData> prapconstraintgroup = new List<clsBlockPrapContratGroupData>();

            if (prapConstraints != null)
            {
                // Same conversion as in editor_InsertPrapGroupLst, applied to every paragraph rule
                // returned.
                foreach (clsBlockPrapRelVO m in prapConstraints)
                {
                    clsBlockPrapContratGroupData prapconstraint = new clsBlockPrapContratGroupData();
                    prapconstraint.m_strPrapID = m.m_strConstraintPrapId;
                    prapconstraint.m_intConstraintBehavior = m.m_intBehavior;
                    List<clsBlockConditionData> blockconditions = new List<clsBlockConditionData>();
                    foreach (clsBlockCondition_VO v in m.m_objBlockConditionsArr)
                    {
                        clsBlockConditionData blockcondition = new clsBlockConditionData();
                        blockcondition.m_intCompmth = v.m_intCompmth;
                        blockcondition.m_intConditionType = v.m_intConditionType;
                        blockcondition.m_intTextBlockType = v.m_intTextBlockType;
                        blockcondition.m_strBlockConditionsID = v.m_strBlockConditionsID;
                        blockcondition.m_strBlockId = v.m_strBlockId;
                        blockcondition.m_strBlockName = v.m_strBlockName;
                        blockcondition.m_strBlockValue = v.m_strBlockValue;
                        blockcondition.m_strConditionId = v.m_strConditionId;
                        blockcondition.m_strContrGroupId = v.m_strContrGroupId;
                        blockcondition.m_strValueA = v.m_strValueA;
                        blockcondition.m_strValueB = v.m_strValueB;
                        blockconditions.Add(blockcondition);
                    }
                    prapconstraint.m_objBlockConditionArr = blockconditions.ToArray();
                    prapconstraintgroup.Add(prapconstraint);
                }
                
            }


            clsTextBlockRelVO[] blockConstraints = null;
            // Block rules are requested for all collected block IDs at once; a null result leaves
            // the list empty.
            m_objDomain.m_lngGetBlockContratGroupFix(out blockConstraints, blocks);
            List<clsBlockContratGroupData> blockconstraintgroup = new List<clsBlockContratGroupData>();
            if (blockConstraints != null)
            {
                foreach (clsTextBlockRelVO m in blockConstraints)
                {
                    clsBlockContratGroupData blockconstraint = new clsBlockContratGroupData();
                    blockconstraint.m_strBlockID = m.m_strConstraintBlockId;
                    blockconstraint.m_intConstraintBehavior = m.m_intBehavior;
                    List<clsBlockConditionData> blockconditions = new List<clsBlockConditionData>();
                    foreach (clsBlockConditionsVO v in m.m_BlockConditionsArr)
                    {
                        clsBlockConditionData blockcondition = new clsBlockConditionData();
                        blockcondition.m_intCompmth = v.m_intCompmth;
                        blockcondition.m_intConditionType = v.m_intConditionType;
                        blockcondition.m_intTextBlockType = v.m_intTextBlockType;
                        blockcondition.m_strBlockId = v.m_strBlockId;
                        blockcondition.m_strBlockName = v.m_strBlockName;
                        blockcondition.m_strBlockValue = v.m_strBlockValue;
                        blockcondition.m_strConditionId = v.m_strConditionId;
                        blockcondition.m_strContrGroupId = v.m_strContrGroupId;
                        // Culture-dependent formatting of the double bounds applies here too, as
                        // in editor_InsertBlockGroupLst.
                        blockcondition.m_strValueA = Convert.ToString(v.m_dblValueA);
                        blockcondition.m_strValueB = Convert.ToString(v.m_dblValueB);
                        blockconditions.Add(blockcondition);
                    }
                    blockconstraint.m_objBlockConditionArr = blockconditions.ToArray();
                    blockconstraintgroup.Add(blockconstraint);
                }
            }
            // Paragraph validation is set before block validation, and both calls are made even
            // when a list is empty.
            editor.m_mthSetValidateByPrap(prapconstraintgroup);
            editor.m_mthSetValidateByBlock(blockconstraintgroup);
        }
        #endregion

        #region 隐藏病人敏感信息
        private void m_mthHidePatientInfo()
        {
            // Masking is skipped entirely when m_blnPrivate is true, and also when no document is
            // loaded.
            if (m_blnPrivate) return;
            if (editor.Document == null) return;
            IEnumerable<TextBlockExt> textblockIenum = TreeHelper.FindChildren<TextBlockExt>(editor.Document);
            if (textblockIenum != null)
            {
                foreach (var item in textblockIenum)
                {
                    if (!string.IsNullOrEmpty(item.m_strTextBlockId))
                    {
                        // dicBlock holds per-block data keyed by text block ID. A block is masked
                        // only when its entry has a non-empty m_strPatient_VO_Member, so blocks
                        // missing from the dictionary stay visible.
                        if (dicBlock.ContainsKey(item.m_strTextBlockId))
                        {
                            if (!string.IsNullOrEmpty(dicBlock[item.m_strTextBlockId].m_strPatient_VO_Member))
                            {
                                // Three asterisks replace the value whatever its length, so the
                                // masked text does not reveal that length. Both item.Text and the
                                // base TextBlock.Text are set, and the cast reaches the base
                                // property, which is a separate member if TextBlockExt declares
                                // its own Text.
                                item.Text = "***";
                                ((System.Windows.Controls.TextBlock)item).Text = "***";
                                // Making the block read-only stops the user from editing the
                                // masked text.
                                item.IsReadOnly = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 插入文字段落
        private string m_strGetNormalParagraphId()
        {
            // The ID is cached in strNormalParagraphId. The first call looks up an existing one
            // and creates one only if the lookup yields nothing, and later calls return the cached
            // value without calling the domain. If both steps give an empty result, the next call
            // tries again.
            if (string.IsNullOrEmpty(strNormalParagraphId)) m_objDomain.m_lngGetNormalParagraphId(out strNormalParagraphId);
            if (string.IsNullOrEmpty(strNormalParagraphId)) m_objDomain.m_lngAddNormalParagraph(out strNormalParagraphId);
            return strNormalParagraphId;
        }
        #endregion

        private void m_mthSetMarkEnable(ref List<Mark> p_objMarkLst)
        {
            // Edit events are bound only to marks whose StrUserID equals the logged-in employee
            // ID; marks by other users are left as they are.
            foreach (Mark item in p_objMarkLst)
            {
                if (item.StrUserID == clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID)
                {
                    item.m_mthSetBandEditEvent();
                }
            }
        }

        #region 重写病程（弃用）
        //重写病程
        private void m_mthRewriteCase(object sender, EventArgs e)
        {
        }
        #endregion
        #region 插入子病程
        //插入子病程
        private void m_mthInsertSubProduce(string p_strCaseID)
        {
            // Opens the sub-course editor modally for the given case and the current registration
            // ID.
            frmSubProduceEdit objNewSubProduceBox = new frmSubProduceEdit(p_strCaseID, m_strRegisterID);
            if (objNewSubProduceBox.ShowDialog() == true)
            {
                // The case reloads only when the dialog result is true, so cancelling or closing
                // leaves the document as it was.
                m_mthLoadCase();
            }
        }

        private void m_mthLoadCase()
        {
            string actPatientID = this.m_strRegisterID;
            // Loading needs both a template ID and a registration ID; if either is missing, the
            // method returns without doing anything.
            if (string.IsNullOrEmpty(m_strCaseTemplateId) || string.IsNullOrEmpty(actPatientID))
            {
                return;
            }
            // The domain object is created here if it does not exist yet, because the archiving
            // query below needs it.
            if (m_objDomain == null) m_objDomain = new clsEditorDomain();

            bool bCaseArchiving = false;      //是否已经归档
            //判断该病人是否住院病历已经归档。归档不支持重写
            if (m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(actPatientID) > 0)
            {
                // A positive count from the archiving query marks the record as archived. Header
                // and mark editing are turned off and the user is warned, but loading continues
                // with the flag passed along.
                bCaseArchiving = true;
                this.editor.m_blnEnHeaderOrMark = false;
                MessageBox.Show("此病人病历信息已归档，不能再编辑！");
            }
            // External callers skip this step; otherwise the text box becomes read-only whenever
            // editor.m_blnWritePermission is false.
            if (!m_blnIsExternCall)
            {
                // Dispatcher.Invoke runs the action synchronously on the editor's UI thread, so
                // this assignment also works when m_mthLoadCase is called from another thread.
                this.editor.Dispatcher.Invoke(new Action(() =>
                {
                    this.editor.TextBox.IsReadOnly = !editor.m_blnWritePermission;
                }));
            }

            clsCreateDate objCreateDate = null;
            // No creation date is chosen here, so null is passed as the record time.
            this.m_mthLoadCaseAsyn(m_strCaseTemplateId, actPatientID, m_strCaseType, objCreateDate, bCaseArchiving);
        }

        private void m_mthLoadCaseAsyn(string p_strCaseTemplateId, string p_strRegisterId, string p_strCaseType, clsCreateDate p_objRecordTime, bool bCaseArchiving)
        {
        }
        #endregion
        #region 插入诊断片段
        //插入诊断
        void editor_m_evtTextblock_m_evtDiagnosisClick(m_delSetDiagnosis p_delSetDiagnosis)
        {
            clsShowICD10QueryForm queryForm = new clsShowICD10QueryForm();
            string strDiagnosisID = string.Empty;
            string strDiagnosisName = string.Empty;
            // The TextBlockExt behind the callback decides which dialog opens: when
            // m_strMutiSelect is "1" the single-result ShowAndReturnCodeAndName is used, and any
            // other value opens the multi-select mode. Cancelling either dialog returns without
            // inserting anything.
            if ((p_delSetDiagnosis.Target as jalmeDor.EmrEditor.Elements.TextBlockExt).m_strMutiSelect == "1")
            {
                if (queryForm.ShowAndReturnCodeAndName(out strDiagnosisID, out strDiagnosisName) == false)
                {
                    return;
                }
            }
            else
            {
                if (queryForm.ShowAndReturnCodeAndNameMutiSelectMode(out strDiagnosisID, out strDiagnosisName) == false)
                {
                    return;
                }
            }
            //诊断检查
            clsDiagnosisGroupVO[] objResultArr = null;
            // Checks the chosen diagnosis name against this registration's lab data; each returned
            // group may list check items.
            m_objDomain.m_lngGetDiagnosisCheck(this.m_strRegisterID, strDiagnosisName, out objResultArr);
            StringBuilder strBld = new StringBuilder();
            bool blnFlag = true;
            // A null or empty result means nothing is required, so the diagnosis passes straight
            // to the callback.
            if (objResultArr != null && objResultArr.Length != 0)
            {
                foreach (clsDiagnosisGroupVO item in objResultArr)
                {
                    if (item.m_objCheckItemArr == null)
                    {
                        continue;
                    }
                    foreach (clsDiagnosisCheckItemVO var in item.m_objCheckItemArr)
                    {
                        //1.判断是否有结果
                        if (var.m_objValue == null)
                        {
                            // An item with no value at all means the required lab result is
                            // missing; it is reported and marks the check as failed.
                            strBld.Append(var.m_strItemName).Append("没有相应的检验数据,不能下此诊断");
                            blnFlag = false;
                        }
                        else if (var.m_objValue != null && !var.m_blnIsInSection)
                        {
                            // An item whose value lies outside its reference range is also
                            // reported and fails the check.
                            strBld.Append(var.m_strItemName).Append("检验结果不在参考范围内，不能下此诊断");
                            blnFlag = false;
                        }
                        // A newline follows every item, including items that pass, so the message
                        // can contain blank lines. For example, item A with no value and item B in
                        // range give A's message and then an empty line, with blnFlag set to
                        // false.
                        strBld.Append(Environment.NewLine);
                    }
                }
            }
            // A single failing item blocks the insertion; the callback receives the name and ID
            // only when every item passes.
            if (!blnFlag)
            {
                MessageBox.Show(strBld.ToString());
            }
            else if (p_delSetDiagnosis != null) p_delSetDiagnosis(strDiagnosisName, strDiagnosisID);

        }
        #endregion

        #region 插入证候片段
        //插入证候
        void editor_m_evtTextblock_m_evtTcmSyndromeClick(m_delSetDiagnosis p_delSetDiagnosis)
        {
            // Syndromes use the Chinese code query form and always the single-result dialog, with
            // no multi-select branch.
            clsShowICD10_CHNQueryForm queryForm = new clsShowICD10_CHNQueryForm();
            string strDiagnosisID = string.Empty;
            string strDiagnosisName = string.Empty;
            if (queryForm.ShowAndReturnCodeAndName(out strDiagnosisID, out strDiagnosisName) == false)
            {
                return;
            }
            //诊断检查
            clsDiagnosisGroupVO[] objResultArr = null;
            // The same lab check as for diagnoses: any missing or out-of-range item stops the
            // insertion.
            m_objDomain.m_lngGetDiagnosisCheck(this.m_strRegisterID, strDiagnosisName, out objResultArr);
            StringBuilder strBld = new StringBuilder();
            bool blnFlag = true;
            if (objResultArr != null && objResultArr.Length != 0)
            {
                foreach (clsDiagnosisGroupVO item in objResultArr)
                {
                    if (item.m_objCheckItemArr == null)
                    {
                        continue;
                    }
                    foreach (clsDiagnosisCheckItemVO var in item.m_objCheckItemArr)
                    {
                        //1.判断是否有结果
                        if (var.m_objValue == null)
                        {
                            strBld.Append(var.m_strItemName).Append("没有相应的检验数据,不能下此诊断");
                            blnFlag = false;
                        }
                        else if (var.m_objValue != null && !var.m_blnIsInSection)
                        {
                            strBld.Append(var.m_strItemName).Append("检验结果不在参考范围内，不能下此诊断");
                            blnFlag = false;
                        }
                        strBld.Append(Environment.NewLine);
                    }
                }
            }
            if (!blnFlag)
            {
                MessageBox.Show(strBld.ToString());
            }
            else if (p_delSetDiagnosis != null) p_delSetDiagnosis(strDiagnosisName, strDiagnosisID);

        }
        #endregion

        #region 插入中医诊断片段
        //插入中医诊断
        void editor_m_evtTextblock_m_evtTcmDiagnosisClick(m_delSetDiagnosis p_delSetDiagnosis)
        {
            clsShowICD10QueryForm queryForm = new clsShowICD10QueryForm();
            string strDiagnosisID = string.Empty;
            string strDiagnosisName = string.Empty;
            // IsTcm is set before either dialog is shown, so the lookup opens in its TCM mode.
            queryForm.IsTcm = true;
            // The dialog is chosen by the same m_strMutiSelect rule as in
            // editor_m_evtTextblock_m_evtDiagnosisClick.
            if ((p_delSetDiagnosis.Target as jalmeDor.EmrEditor.Elements.TextBlockExt).m_strMutiSelect == "1")
            {
                if (queryForm.ShowAndReturnCodeAndName(out strDiagnosisID, out strDiagnosisName) == false)
                {
                    return;
                }
            }
            else
            {
                if (queryForm.ShowAndReturnCodeAndNameMutiSelectMode(out strDiagnosisID, out strDiagnosisName) == false)
                {
                    return;
                }
            }
            //诊断检查
            clsDiagnosisGroupVO[] objResultArr = null;
            // The check and its messages match the other diagnosis handlers: every item is listed,
            // and any failure suppresses the callback.
            m_objDomain.m_lngGetDiagnosisCheck(this.m_strRegisterID, strDiagnosisName, out objResultArr);
            StringBuilder strBld = new StringBuilder();
            bool blnFlag = true;
            if (objResultArr != null && objResultArr.Length != 0)
            {
                foreach (clsDiagnosisGroupVO item in objResultArr)
                {
                    if (item.m_objCheckItemArr == null)
                    {
                        continue;
                    }
                    foreach (clsDiagnosisCheckItemVO var in item.m_objCheckItemArr)
                    {
                        //1.判断是否有结果
                        if (var.m_objValue == null)
                        {
                            strBld.Append(var.m_strItemName).Append("没有相应的检验数据,不能下此诊断");
                            blnFlag = false;
                        }
                        else if (var.m_objValue != null && !var.m_blnIsInSection)
                        {
                            strBld.Append(var.m_strItemName).Append("检验结果不在参考范围内，不能下此诊断");
                            blnFlag = false;
                        }
                        strBld.Append(Environment.NewLine);

                    }
                }
            }
            if (!blnFlag)
            {
                MessageBox.Show(strBld.ToString());
            }
            else if (p_delSetDiagnosis != null) p_delSetDiagnosis(strDiagnosisName, strDiagnosisID);

        }
        #endregion

        //插入多诊断
        void editor_m_evtTextblock_m_evtDiagnosisClickMutiSelect(m_delSetDiagnosis p_delSetDiagnosis)
        {
            // Always opens the multi-select dialog, whatever the flag on the requesting block
            // says.
            clsShowICD10QueryForm queryForm = new clsShowICD10QueryForm();
            string strDiagnosisID = string.Empty;
            string strDiagnosisName = string.Empty;
            //ICD10多选时，可以创建多个诊断块。
            if (queryForm.ShowAndReturnCodeAndNameMutiSelectMode(out strDiagnosisID, out strDiagnosisName) == false)
            {
                return;
            }
            //诊断检查
            clsDiagnosisGroupVO[] objResultArr = null;
            // The whole name string returned by the multi-select dialog goes into a single check
            // call.
            m_objDomain.m_lngGetDiagnosisCheck(this.m_strRegisterID, strDiagnosisName, out objResultArr);
            StringBuilder strBld = new StringBuilder();
            bool blnFlag = true;
            if (objResultArr != null && objResultArr.Length != 0)
            {
                foreach (clsDiagnosisGroupVO item in objResultArr)
                {
                    if (item.m_objCheckItemArr == null)
                    {
                        continue;
                    }
                    foreach (clsDiagnosisCheckItemVO var in item.m_objCheckItemArr)
                    {
                        //1.判断是否有结果
                        if (var.m_objValue == null)
                        {
                            strBld.Append(var.m_strItemName).Append("没有相应的检验数据,不能下此诊断");
                            blnFlag = false;
                        }
                        else if (var.m_objValue != null && !var.m_blnIsInSection)
                        {
                            strBld.Append(var.m_strItemName).Append("检验结果不在参考范围内，不能下此诊断");
                            blnFlag = false;
                        }
                        strBld.Append(Environment.NewLine);
                    }
                }
            }
            // As in the single-select handlers, a failure shows the collected messages and nothing
            // is inserted.
            if (!blnFlag)
            {
                MessageBox.Show(strBld.ToString());
            }
            else if (p_delSetDiagnosis != null) p_delSetDiagnosis(strDiagnosisName, strDiagnosisID);

        }

        #region 插入手术片段
        //插入手术
        void editor_m_evtTextblock_m_evtOperationsClick(m_delSetOperations p_delSetOperations)
        {
            clsShowOperationQureyForm queryForm = new clsShowOperationQureyForm();
            string strOperationCode = string.Empty;
            string strOperationName = string.Empty;
            // The level starts at -1 and is passed by reference, so it stays -1 if the dialog
            // leaves it unchanged.
            int strOperationLevel = -1;

            if (queryForm.ShowAndReturnCodeAndNameAndLevel(ref strOperationCode, ref strOperationName, ref strOperationLevel) == false)
            {
                return;
            }

            // No lab check applies to operations; the callback receives the name, code and level
            // in that order whenever the dialog is confirmed.
            if (p_delSetOperations != null) p_delSetOperations(strOperationName, strOperationCode, strOperationLevel);

        }
        #endregion

        #region 删除子病程
        //删除子病程
        private void m_mthDeleteSubProduce(SectionExt p_secSubProduceSection, string p_strCaseID, DateTime p_dtmCreatDate)
        {
            BaseEditor objEditor = editor;
            if (objEditor != null)
            {
                // The section removed is the one around the caret, found by walking up from the
                // caret's parent; the method's parameters play no part in choosing it.
                TextPointer objPointer = objEditor.TextBox.CaretPosition;
                if (objPointer != null)
                {
                    SectionExt objCurrentSection = TreeHelper.TryFindParent<SectionExt>(objPointer.Parent);
                    FlowDocumentExt objDocument = editor.Document as FlowDocumentExt;
                    try
                    {
                        List<SectionExt> secList = TreeHelper.FindChildren<SectionExt>(objDocument).ToList();
                        // Blocks.Remove takes out only a direct child of the document's block
                        // list. A null section, as when the caret is outside any SectionExt,
                        // throws and ends in the message box below.
                        objDocument.Blocks.Remove(objCurrentSection);
                        // The changed document is set back on the editor after the removal.
                        editor.Document = objDocument;
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message);
                    }
                }
            }
        }
        #endregion

        #region 插入子病程
        //插入子病程
        private void m_mthInsertSubProduceWithCurrentId(string p_strCaseID, string p_secCurrentSectionID, DateTime p_dtmCurrentSectionCreateTime)
        {
            string strRegisterId = this.m_strRegisterID;
            bool isInster = true;
            int nSubIndex = 0;
            bool blnIsFind = false;
            FlowDocumentExt documentExt = editor.Document as FlowDocumentExt;  //document转化为FlowDocumentExt文档
            // Collects every SectionExt in document order; the insertion position below is an
            // index into this list.
            List<SectionExt> listSection = TreeHelper.FindChildren<SectionExt>(documentExt).ToList();   //把所有section均放到listSection里
            if (listSection != null && listSection.Count >= 1)
            {
                for (int i = 0; i < listSection.Count; i++)
                {
                    // A section matches only when its ID and the string form of its creation date
                    // both equal the given values, so the two dates must format identically.
                    if (listSection[i].CreatDate.ToString().Trim() == p_dtmCurrentSectionCreateTime.ToString().Trim() && listSection[i].m_strSectionId == p_secCurrentSectionID)//判断当前section是否有效，即未被删除
                    {
                        blnIsFind = true;   
                        break;
                    }
                    // After the loop, nSubIndex holds the matching index, or Count when nothing
                    // matched.
                    nSubIndex++;
                }
                // Chooses the insertion mode. With three sections, a match at index 1 gives 1 < 2,
                // so the new section goes right after section 1. A match at index 2 or no match
                // keeps isInster true and sets nSubIndex to 2.
                if (nSubIndex < listSection.Count - 1 || listSection.Count == 0)
                {
                    isInster = false;
                }
                else
                {
                    nSubIndex = listSection.Count - 1;
                }
            }
            clsCaseTemplateVO documentContent = null;
            clsSubProduceEditDomain objDomain = new clsSubProduceEditDomain();
            // Loads the stored template for the sub-course; the section is built from its XAML.
            objDomain.m_lngGetCaseTemplateById(p_strCaseID, out documentContent);
            try
            {
                if (documentContent != null)  //找到这个病程
                {
                    // Turns the stored XAML into a section; a null result is reported as a
                    // conversion error.
                    SectionExt obj = m_mthGetDocumentAndSection(documentContent.m_strCaseXaml, documentContent);
                    if (obj != null)   //section转换成功
                    {
                        // A deep copy is inserted, so obj itself stays where
                        // m_mthGetDocumentAndSection left it.
                        SectionExt secNewSection = (SectionExt)TreeHelper.DeepCopy(obj);  //深拷贝，从obj拷贝到secNewSection
                        // The copy is tagged as a sub-course section whatever type the template
                        // gave it.
                        secNewSection.m_stypSectionType = SectionExtType.SubBoutOfCourse;
                        List<PageFooter> listPag = TreeHelper.FindChildren<PageFooter>(documentExt).ToList(); //将文档中所有的PageFooter附件放在listPage里
                        //当前病程是最后一个或未找到，或文档中没有病程时
                        if (isInster || listSection == null || listSection.Count == 0)
                        {
                            // No match while sections exist: the new section goes before the first
                            // section in the document.
                            if (listSection != null && listSection.Count >= 1 && blnIsFind != true)   //循环没找到
                            {
                                documentExt.Blocks.InsertBefore(listSection[0], secNewSection);       //把secNewSection插入在listSection[0]之前
                            }
                            else
                            {
                                // When the match is the last section, or there are no sections,
                                // the new section goes before the first page footer, or at the end
                                // if there is no footer.
                                if (listPag != null && listPag.Count > 0)
                                {
                                    PageFooter pageFooter = listPag.First();
                                    documentExt.Blocks.InsertBefore(pageFooter, secNewSection);   //将添加的子病程还插入到document里面来
                                }
                                else
                                {
                                    // Add covers an empty block list, where InsertAfter would have
                                    // no anchor.
                                    if (documentExt.Blocks.LastBlock == null)
                                        documentExt.Blocks.Add(secNewSection);
                                    else
                                        documentExt.Blocks.InsertAfter(documentExt.Blocks.LastBlock, secNewSection);
                                }
                            }
                        }
                        else
                        {
                            //在listSection[nSubIndex](此index在上面的循环中测出)之后插入
                            if (listSection[nSubIndex].Parent == documentExt)
                            {
                                // InsertAfter needs an anchor that sits directly in the document's
                                // block list, so a section that is a direct child is used as it
                                // is.
                                documentExt.Blocks.InsertAfter(listSection[nSubIndex], secNewSection);
                            }
                            else
                            {
                                // Otherwise the code climbs the ancestors to the one whose parent
                                // is the document. If the chain reaches a parent that is not a
                                // Block, the user is told to try elsewhere and nothing is
                                // inserted.
                                Block parentBlock = listSection[nSubIndex].Parent as Block;
                                while (true)
                                {
                                    if (parentBlock == null)
                                    {
                                        MessageBox.Show("插入失败，请尝试从其他地方插入！");
                                        break;
                                    }
                                    if (parentBlock.Parent == documentExt)
                                    {
                                        documentExt.Blocks.InsertAfter(parentBlock, secNewSection);
                                        break;
                                    }
                                    parentBlock = parentBlock.Parent as Block;
                                }
                            }
                        }

                        // The editor initializes the elements of the changed document, patient
                        // details are filled into the new section, and only then is the document
                        // set back on the editor.
                        editor.m_mthInitElement(documentExt);   //添加片段时就会断层 bug号 0039302
                        m_mthDisplayPatientInfo(strRegisterId, "4", secNewSection, true, false);
                        editor.Document = documentExt;       //添加片段时就会断层 bug号 0039302
                    }
                    else MessageBox.Show("这个section转换错误！");
                }
                else MessageBox.Show("没有找到该子病程!");
            }
            catch (Exception exp)
            {
                // The error message adds the section count and the computed index, to help locate
                // the insertion point that failed.
                MessageBox.Show(exp.Message + "--->" + listSection.Count.ToString() + "-->" + nSubIndex.ToString());
            }
        }
        #endregion
    }
}
