/*
 * Part of a WPF editor control that turns what the editor produces into value objects and sends
 * them to m_objDomain, together with a few small helpers the editor calls. A save of a single case
 * goes through editor_evtSaveCaseDataAsyn, which builds a clsCaseInfoVO with m_objGetclsCaseInfoVO
 * and runs guard checks (archived, locked, expired temporary unlock, status) before handing off to
 * editor_evtSaveCaseData. Adding a case and saving a page template first check the shared
 * exclusive-lock state (m_exclusive, lockDoctor, lockDate_dat), then convert the input and call
 * the domain once. Other helpers reorder sections in the open FlowDocument, load departments and
 * block elements into display models, and decode element names that may or may not be base64.
 */
using jalmeDor.Base.ObjectGenerator;
using Base.Gui;
using jalmeDor.EmrEditor.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Core.clsdelegate;
using Emr.EditorToolValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorTool.Svc;

namespace Emr.Editor
{
    /// <summary>
    /// frmEditCase.xaml 的交互逻辑
    /// </summary>
    public partial class frmEditCase : UserControl
    {
        #region 移动上一下一段病历

        /// <summary>
        /// Moves the section holding the caret one place down among all SectionExt blocks of the
        /// document and wraps around at the end. With sections A,B,C, moving A removes it and
        /// inserts it after B, giving B,A,C. Moving C picks A as the destination and inserts C
        /// before it, giving C,A,B. The p_ parameters play no part in the move.
        /// </summary>
        private void m_mthMoveDownSubProduce(SectionExt p_secSubProduceSection
            , string p_strCaseID, DateTime p_dtmCreatDate)
        {
            if (this.editor != null)
            {
                // Everything is keyed off the caret, so the section moved is the one the user is
                // typing in, found by walking up from the caret's parent element.
                TextPointer Point = this.editor.TextBox.CaretPosition;
                if (Point != null)
                {
                    SectionExt secSource = TreeHelper.TryFindParent<SectionExt>(Point.Parent);
                    SectionExt secDest = new SectionExt();
                    FlowDocumentExt myFlowDocument = this.editor.Document as FlowDocumentExt;
                    bool blnIsFinal = false;
                    try
                    {
                        // The list is taken in document order before anything is removed, so the
                        // index j and its neighbour j+1 reflect the layout before the move.
                        List<SectionExt> objSectionList = TreeHelper.FindChildren<SectionExt>(myFlowDocument).ToList();
                        secDest = null;
                        if (myFlowDocument != null)
                        {
                            // A single section has no neighbour to swap with, so nothing happens
                            // unless there are at least two.
                            if (objSectionList.Count > 1)
                            {
                                for (int j = 0; j < objSectionList.Count; j++)
                                {
                                    // A section is identified by its section id together with its
                                    // creation date, so two sections that share an id but have
                                    // different dates are treated as different.
                                    if (objSectionList[j].m_strSectionId == secSource.m_strSectionId &&
                                        objSectionList[j].CreatDate == secSource.CreatDate)
                                    {
                                        if (j < objSectionList.Count - 1)
                                        {
                                            secDest = objSectionList[j + 1];
                                        }
                                        else
                                        {
                                            // When the source is the last section, the destination
                                            // is the first one and blnIsFinal switches the insert
                                            // below from after to before, which moves the section
                                            // to the top.
                                            secDest = objSectionList[0];
                                            blnIsFinal = true;
                                        }
                                        break;
                                    }
                                }

                                if (secDest != null)
                                {
                                    // The source must leave the Blocks collection before it is
                                    // inserted again, because a block can belong to only one
                                    // collection at a time.
                                    myFlowDocument.Blocks.Remove(secSource);
                                    if(blnIsFinal)
                                    myFlowDocument.Blocks.InsertBefore(secDest, secSource);
                                    else
                                        myFlowDocument.Blocks.InsertAfter(secDest, secSource);
                                    // The document is assigned back to the editor after the blocks
                                    // are rearranged.
                                    this.editor.Document = myFlowDocument;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while finding or moving sections is shown to the user as its
                        // message only; the document may be left partly changed.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        #endregion

        #region 获取科室

        /// <summary>
        /// Loads all departments into display models. The output stays null when the query returns
        /// no rows, so callers must handle null instead of an empty array.
        /// </summary>
        private void m_mthGetDept(out clsDeptModuel[] p_objDeptArr)
        {
            p_objDeptArr = null;
            DataTable dtbDept = new DataTable();
            // The numeric result of the domain call is not checked; only the row count of the
            // filled table decides the outcome.
            m_objDomain.m_lngGetAllDept(out dtbDept);
            if (dtbDept.Rows.Count > 0)
            {
                List<clsDeptModuel> objLstDeptModule = new List<clsDeptModuel>();
                foreach (DataRow drDept in dtbDept.Rows)
                {
                    clsDeptModuel objDeptModule = new clsDeptModuel();
                    // The id is trimmed, which suggests a fixed-width value, while the name is
                    // kept exactly as stored.
                    objDeptModule.m_strDeptID = drDept["DEPTID_CHR"].ToString().Trim();
                    objDeptModule.m_strDeptName = drDept["DEPTNAME_VCHR"].ToString();

                    objLstDeptModule.Add(objDeptModule);
                }

                p_objDeptArr = objLstDeptModule.ToArray();
            }
        }
        #endregion

        #region 签名信息获取

        /// <summary>
        /// 签名界面选择的签名信息
        /// </summary>
        /// <param name="p_intEmrSignType">签名类型</param>
        /// <param name="objEmrSignModuel">签名元素，确定后返回选择的签名</param>
        /// <param name="p_enuEmrSignShowStyle">签名显示方式，确定后返回选择的方式</param>
        public void m_mthGetEmrSign(int p_intEmrSignType, ref clsEmrSignModuel[] objEmrSignModuel,
            ref EmrSignShowStyle p_enuEmrSignShowStyle)
        {
            // The current arrays and style are passed into the dialog as its starting state, and
            // the case template id and register id are set before it opens.
            frmEmrSign frmEmrSign = new frmEmrSign(p_intEmrSignType, objEmrSignModuel, p_enuEmrSignShowStyle);
            frmEmrSign.m_strCaseId = this.m_strCaseTemplateId;
            frmEmrSign.m_strRegisterid = this.m_strRegisterID;
            // Both ref arguments are overwritten only when the dialog returns true; on cancel or
            // close the caller keeps the values it passed in.
            if (frmEmrSign.ShowDialog() == true)
            {
                objEmrSignModuel = frmEmrSign.m_objEmrSignArr;
                p_enuEmrSignShowStyle = frmEmrSign.m_enuEmrSignShowStyle;
            }
        }
        #endregion

        #region 获取章节下病历元素

        /// <summary>
        /// 服务器段取到的病历要素
        /// </summary>
        /// <param name="p_blockId">块ID</param>
        /// <param name="p_objCaseElementsArr">输出参数，包含元素ID，元素名称等</param>
        private void m_mthGetCaseElements(string p_blockId, out clsCaseElementModuel[] p_objCaseElementsArr)
        {
            // The output starts as null and is replaced only when the domain returns at least one
            // element, so an empty or null result gives the caller null.
            p_objCaseElementsArr = null;
            clsCaseElementItemVO[] objCaseElementsItemArr = null;

            this.m_objDomain.m_lngGetCaseElementsByBlockId(p_blockId, out objCaseElementsItemArr);
            if (objCaseElementsItemArr != null && objCaseElementsItemArr.Length > 0)
            {
                List<clsCaseElementModuel> objLstCaseElementModel = new List<clsCaseElementModuel>();
                foreach (clsCaseElementItemVO objElement in objCaseElementsItemArr)
                {
                    clsCaseElementModuel objCaseElementModel = new clsCaseElementModuel();
                    objCaseElementModel.m_strCaseEleID = objElement.m_strITEMID_VCHR;
                    // Item names go through m_strBase64ToString, so both encoded and plain stored
                    // names show as readable text.
                    objCaseElementModel.m_strCaseEleName = frmEditCase.m_strBase64ToString(objElement.m_strItemName_VCHR);
                    // Only the value 1 means editable; 0 or any other number makes the element
                    // read-only in the model.
                    objCaseElementModel.m_blnEditable = objElement.m_intISEDITABLE == 1;
                    objCaseElementModel.m_strIsSelect = objElement.m_strIsSelect;
                    objCaseElementModel.m_strCaseEleCode = objElement.m_strCaseEleCode;
                    objLstCaseElementModel.Add(objCaseElementModel);
                }
                p_objCaseElementsArr = objLstCaseElementModel.ToArray();
            }
        }
        #endregion
        /// <summary>
        /// base64解码
        /// </summary>
        /// <param name="base64String">编码后字符串</param>
        /// <returns>解码后数据</returns>
        public static string m_strBase64ToString(string base64String)
        {
            // Decodes base64 into bytes and reads them as UTF-16 little-endian (Encoding.Unicode).
            // Input that is not valid base64, such as "abc" whose length is not a multiple of
            // four, throws FormatException and is returned unchanged; a null input throws
            // ArgumentNullException and gives null.
            string result = null;
            try
            {
                byte[] byteBuff = System.Convert.FromBase64String(base64String);
                result = System.Text.Encoding.Unicode.GetString(byteBuff, 0, byteBuff.Length);
            }
            catch (Exception)// 还有部分过去保存住院病历的时候没有进行base64编码，为了实现兼容原样保存字符串
            {
                // This fallback is what allows old records that were saved unencoded to be read;
                // the comment on the catch gives the reason.
                result = base64String;
            }
            finally
            {

            }
            return result;
        }

        ///<summary>
        /// 创建病历
        /// </summary>
        /// <returns></returns>
        private bool editor_evtAddCaseData(clsOutCase p_objCaseData)
        {
            //服务器端病历锁定
            if (m_exclusive)
            {
                // Under exclusive lock, only the employee in the first row of lockDoctor may save;
                // anyone else sees the lock holder's name and lock time, or 未知时间 when lockDate_dat
                // is null or empty. The code assumes lockDoctor has at least one row whenever
                // m_exclusive is set.
                if (!(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == lockDoctor.Rows[0]["EMPID_CHR"].ToString()))
                {
                    MessageBox.Show("该份病历他人使用中" + "\r\n" + "使用者:" + lockDoctor.Rows[0]["LASTNAME_VCHR"]?.ToString() + "\r\n" + "锁定时间" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间"));
                    return false;
                }
            }

            bool blnCancel = false;//是否放弃
            // blnCancel is how the conversion step can stop the add; when it comes back true
            // nothing is sent to the server.
            clsCaseInfoVO objCaseinfo = m_objGetclsCaseInfoVO(p_objCaseData, out blnCancel);
            if (blnCancel == true)
            {
                return false;
            }

            long lngRes = 0;
            clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
            // Both branches give the creation date the current time from clsGetCurrentTime, so for
            // an add the date comes from here, whatever date the conversion step set.
            if (this.m_blnIsMultiple)
            {
                objCaseinfo.m_strCreatDate = objGetCurrentTime.m_dtmDateTimeNow();
            }
            else
            {
                DateTime dtmCreateDate = objGetCurrentTime.m_dtmDateTimeNow();// 创建病程日期
                objCaseinfo.m_strCreatDate = dtmCreateDate;
            }

            // A result greater than zero counts as success; zero or a negative value is reported
            // as a failure.
            lngRes = m_objDomain.m_lngAddCaseInfo(objCaseinfo);
            if (lngRes > 0)
            {
                clsMessageBox.Show("保存成功.");
                // After success the status label is reset through RefreshCaseStuats(0) and
                // subscribers to RefreshCaseList are notified with null sender and args.
                lblCaseStutas.Content = RefreshCaseStuats(0);
                if (RefreshCaseList != null)
                    RefreshCaseList.Invoke(null, null);
                return true;
            }
            else
            {
                clsMessageBox.Show("保存失败.");
                return false;
            }
        }
        #region 会诊单

        /// <summary>
        /// 转换会诊动作
        /// </summary>
        /// <param name="p_objCase">出去的病历实体</param>
        /// <returns></returns>
        private clsConsultationVO m_objGetclsConsultationVO(clsOutCase p_objCase)
        {
            // Copies the consultation fields from the editor output into a new VO with status 0
            // and the control's own register id. This VO is written only when the node type is "3"
            // in editor_evtSaveCaseData.
            clsConsultationVO objCaseConsultation = new clsConsultationVO();
            objCaseConsultation.m_strCaseID = p_objCase.m_strCaseID;
            objCaseConsultation.m_intStatus = 0;
            objCaseConsultation.m_strRequestDeptID = p_objCase.m_strRequestDeptId;
            objCaseConsultation.m_strReceiveDeptID = p_objCase.m_strReceiveDeptId;
            objCaseConsultation.m_strDivisionDirectorID = p_objCase.m_strDivisionDirectorId;
            objCaseConsultation.m_strDoctorID = p_objCase.m_strDoctorId;
            objCaseConsultation.m_datSendDate = p_objCase.m_dtmSendDate;
            objCaseConsultation.m_intConsultationTime = p_objCase.m_intConsultationTimeType;
            objCaseConsultation.m_strRegisterID = m_strRegisterID;
            // A null doctor id is normalised to an empty string so the stored value is never null.
            if (string.IsNullOrEmpty(objCaseConsultation.m_strDoctorID))
            { objCaseConsultation.m_strDoctorID = ""; }
            return objCaseConsultation;
        }
        #endregion
        #region 病程


        /// <summary>
        /// 病历转换
        /// </summary>
        /// <param name="p_objCase">出去的病历实体</param>
        /// <param name="blnCancel">如果签名界面点击取消按钮为true</param>
        /// <returns></returns>
        private clsCaseInfoVO m_objGetclsCaseInfoVO(clsOutCase p_objCase, out bool blnCancel)
        {
            // Builds the clsCaseInfoVO that is sent to the server. Finish date is the current
            // time, and both creator and modifier are the logged-in employee. The register id
            // comes from the retrieval screen when bln_frmCaseRetrieve is set. The creation date
            // is looked up when it is missing. Paragraphs and their blocks, and the top-level
            // blocks, are copied in their original order.
            blnCancel = false;
            jalmeDor.Base.Global.Info.clsGetCurrentTime objGetCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            DateTime dtmNowDate = objGetCurrentTime.m_dtmDateTimeNow();
            clsCaseInfoVO objCaseinfo = new clsCaseInfoVO();
            objCaseinfo.m_strCaseID = p_objCase.m_strCaseID;
            objCaseinfo.m_strCaseName = p_objCase.m_strCaseName;
            objCaseinfo.m_strCaseXaml = p_objCase.m_strCaseXaml;
            objCaseinfo.m_strCaseSeqID = p_objCase.m_strCaseSeqID;
            objCaseinfo.m_strCaseType = p_objCase.m_strCaseType;
            objCaseinfo.m_dtmFinishDate = dtmNowDate;
            objCaseinfo.m_strCreatDoctorID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            objCaseinfo.m_strMODIFIEDID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            string strCaseHead;
            List<clsParagraphVO> objParagraphArr;
            List<clsBlockVO> objBlockArr;
            // The first placeholder is filled with an empty string, so for a case named X the head
            // reads "_X_" followed by today's date. The slashes in the format become the current
            // culture's date separator.
            strCaseHead = string.Format("{0}_{1}_{2}", "", p_objCase.m_strCaseName, DateTime.Now.Date.ToString("yyyy/MM/dd"));

            if (bln_frmCaseRetrieve == true)//如果病历检索里面
            {
                // In retrieval mode the case belongs to the patient chosen there, not to the
                // register id this control was opened with.
                objCaseinfo.m_strRegsterID = str_frmCaseRetrieveRID;
            }
            else
            {
                objCaseinfo.m_strRegsterID = m_strRegisterID;
            }

            //创建日期
            if (p_objCase.m_dtmCreatDate == DateTime.MinValue)
            {
                // A creation date of DateTime.MinValue means the editor did not carry one, so the
                // existing record is looked up by the current hjalriria id, case id and register
                // id, without its XAML.
                Inf_clsRunModeEditorSvc_Motify objRunModeEditorSvc = null;
                clsCaseInfoVO[] objArrVO = null;
                try
                {
                    objRunModeEditorSvc =
                            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                    string strEmpid =
                       clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    objRunModeEditorSvc.m_lngGetCaseInfoListWithoutXaml(
                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        , objCaseinfo.m_strCaseID
                        , objCaseinfo.m_strRegsterID
                        , ref objArrVO);
                    // The first record returned supplies the creation date; when the list is empty
                    // the MinValue from the editor is kept.
                    if (objArrVO.Length > 0)
                    {
                        objCaseinfo.m_strCreatDate = objArrVO[0].m_strCreatDate;
                    }
                    else
                    {
                        objCaseinfo.m_strCreatDate = p_objCase.m_dtmCreatDate;
                    }
                }
                catch (Exception ex)
                {
                    // A failed lookup is only logged, so the VO is still returned and its creation
                    // date is left as the new object holds it.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(ex);
                }
                finally
                {
                    if (objRunModeEditorSvc != null)
                    {
                        objRunModeEditorSvc = null;
                    }
                }
            }
            else
            {
                objCaseinfo.m_strCreatDate = p_objCase.m_dtmCreatDate;
            }
            #region 段落里面块

            // Each output paragraph becomes a paragraph VO that carries its own block array with
            // id, name, type, value and ICD code.
            objParagraphArr = new List<clsParagraphVO>();
            objBlockArr = new List<clsBlockVO>();

            foreach (clsOutParagraph p in p_objCase.m_lstOutParagraph)
            {
                clsParagraphVO objParpVo = new clsParagraphVO();
                objParpVo.m_strParagraphID = p.m_strParagraphID;
                objParpVo.m_strParagraphName = p.m_strParagraphName;
                objParpVo.m_stParpValue = p.m_stParpValue;
                List<clsBlockVO> objBlockVOArr = new List<clsBlockVO>();
                foreach (clsOutBlock b in p.m_lstOutBlock)
                {
                    clsBlockVO objBlock = new clsBlockVO();
                    objBlock.m_strBlockID = b.m_strBlockID;
                    objBlock.m_strBlockName = b.m_strBlockName;
                    objBlock.m_strBlockType = b.m_strBlockType;
                    objBlock.m_strBlockValue = b.m_strBlockValue;
                    objBlock.m_strIcdCode = b.m_strIcdCode;
                    objBlockVOArr.Add(objBlock);
                }
                objParpVo.m_objArrBlock = objBlockVOArr.ToArray();
                objParagraphArr.Add(objParpVo);
            }
            objCaseinfo.m_objArrParagraph = objParagraphArr.ToArray();
            #endregion 段落里面块 ==============================================
            #region 块
            // Top-level blocks also carry their paragraph id and item value code, which the blocks
            // nested in paragraphs do not get here.
            foreach (clsOutBlock s in p_objCase.m_lstOutBlock)
            {
                clsBlockVO objBlock = new clsBlockVO();
                objBlock.m_strBlockID = s.m_strBlockID;
                objBlock.m_strBlockName = s.m_strBlockName;
                objBlock.m_strBlockType = s.m_strBlockType;
                objBlock.m_strBlockValue = s.m_strBlockValue;
                objBlock.m_strIcdCode = s.m_strIcdCode;
                objBlock.m_strParagraphID = s.m_strParagraphID;
                objBlock.m_strItemValueCode = s.m_strItemValueCode;
                objBlockArr.Add(objBlock);
            }
            objCaseinfo.p_objBlockVoArr = objBlockArr.ToArray();
            #endregion 块 ==============================================
            return objCaseinfo;
        }

        /// <summary>
        /// 单张病程保存服务器方法
        /// </summary>
        /// <param name="p_objCaseData"></param>
        private void editor_evtSaveCaseDataAsyn(clsOutCase p_objCaseData)
        {
            // Runs the checks that must pass before a single case is saved, in this order:
            // conversion not cancelled, patient not archived, case not globally locked, temporary
            // unlock not expired, status not 1 to 3. Any failed check stops the save with a
            // message.
            bool blnCancel = false;//是否放弃
            clsCaseInfoVO objCaseinfo = m_objGetclsCaseInfoVO(p_objCaseData, out blnCancel);
            if (blnCancel == true)
            {
                return;
            }

            // The consultation VO is built for every save, even though editor_evtSaveCaseData uses
            // it only when the node type is "3".
            clsConsultationVO objConsulationvo = this.m_objGetclsConsultationVO(p_objCaseData);

            //判断病人是否已经归档
            if (this.m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(this.m_strRegisterID) > 0)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("病历已被归档，请重新打开病历查看！");
                return;
            }

            //判断病人是否已经被全局锁定
            clsEmrLock_VO objClsEmrLock_VO = null;
            // Any lock record found for this case sequence and register id blocks the save,
            // whoever holds the lock.
            m_objDomain.m_lngGetLockByID(objCaseinfo.m_strCaseSeqID, objCaseinfo.m_strRegsterID, out objClsEmrLock_VO);
            if (objClsEmrLock_VO != null)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                return;
            }

            //检测是否已经自己的这个病历解锁了过期没有解锁，如果过期了那么先解锁再锁
            clsCaseUnlockTempVO objClsCaseUnlockTempVO = null;
            m_objDomain.m_lngGetUnLockTempByID(objCaseinfo.m_strCaseSeqID, objCaseinfo.m_strRegsterID, out objClsCaseUnlockTempVO);
            if (objClsCaseUnlockTempVO != null)
            {
                clsGetCurrentTime objClsGetCurrentTime = new clsGetCurrentTime();
                DateTime currtime = objClsGetCurrentTime.m_dtmDateTimeNow();
                // The temporary unlock expires m_dblUnLockDelay days after m_dtmUnlockDate. With a
                // delay of 0.5, an unlock made at 08:00 has expired from 20:00 the same day.
                if (currtime >= objClsCaseUnlockTempVO.m_dtmUnlockDate.AddDays(objClsCaseUnlockTempVO.m_dblUnLockDelay))
                {
                    clsEmrLockDomain objclsEmrLockDomain = new clsEmrLockDomain();
                    // The temporary-unlock record is deleted first, and the case is locked again
                    // only if that delete reports success.
                    long result = objclsEmrLockDomain.m_lngDelLockTemp(objCaseinfo.m_strCaseSeqID, objCaseinfo.m_strRegsterID);
                    if (result > 0)
                    {
                        string empid = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        //加锁
                        clsEmrLock_VO lockVO = new clsEmrLock_VO
                        {
                            m_strLockID = "IEmrLock_" + Guid.NewGuid().ToString("N"),
                            m_strCaseID = objCaseinfo.m_strCaseID,
                            m_strCaseSeqID = objCaseinfo.m_strCaseSeqID,
                            m_dtmRecordDate = currtime,
                            m_strLockEmpID = empid,
                            m_strRegsterID = objCaseinfo.m_strRegsterID,
                            m_strRemark = "临时解锁超时自动锁定"
                        };
                        List<clsEmrLock_VO> vos = new List<clsEmrLock_VO>();
                        vos.Add(lockVO);
                        // The save stops only when the new lock is written. If the delete or the
                        // lock fails, the code goes on to the status check and may still save.
                        result = objclsEmrLockDomain.m_lngLockCase(vos.ToArray());
                        if (result > 0)
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                            return;
                        }
                    }
                }
            }
            //判断病人病程状态根据病人病程Id
            System.Data.DataTable dt = new System.Data.DataTable();

            // The case status is read by register id and case sequence id. A blank status, or any
            // value other than 1, 2 or 3, lets the save continue.
            m_objDomain.m_lngGetCaseStatusByCaseSeqId(objCaseinfo.m_strRegsterID, objCaseinfo.m_strCaseSeqID, out dt);
            if (dt.Rows.Count > 0)
                if (dt.Rows[0]["status_int"].ToString().Trim() != "")
                {
                    switch (Convert.ToInt32(dt.Rows[0]["status_int"]))
                    {
                        case 1:
                        case 2:
                        case 3:
                            MessageBox.Show("病历状态已更新，请重新打开病历查看");
                            return;
                    }
                }
            // The delegate is called directly, so the save runs on the calling thread and has
            // finished when this method returns.
            Action<clsConsultationVO, clsCaseInfoVO, string> fun = new Action<clsConsultationVO, clsCaseInfoVO,string>(editor_evtSaveCaseData);
            fun(objConsulationvo, objCaseinfo, this.m_strCaseType);
        }

        /// <summary>
        /// 保存数据方法
        /// </summary>
        /// <param name="p_objConsulationVo"></param>
        /// <param name="p_objCaseInfo"></param>
        private void editor_evtSaveCaseData(clsConsultationVO p_objConsulationVo, clsCaseInfoVO p_objCaseInfo, string p_strNodeType)
        {
            // Repeats the exclusive-lock check, so a direct call to this method is also refused
            // for anyone but the lock holder.
            if (m_exclusive)
            {
                if (!(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == lockDoctor.Rows[0]["EMPID_CHR"].ToString()))
                {
                    MessageBox.Show("该份病历他人使用中" + "\r\n" + "使用者:" + lockDoctor.Rows[0]["LASTNAME_VCHR"]?.ToString() + "\r\n" + "锁定时间" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间"));
                    return;
                }
            }
           
            // Node type "3" also writes the consultation: it updates when m_blnIsCaseInfo finds
            // the case for that register id and inserts otherwise, so each case and register pair
            // gets one row. The results of these calls are not checked.
            if (!string.IsNullOrEmpty(p_strNodeType) && p_strNodeType == "3")
            {
                if (m_objDomain.m_blnIsCaseInfo(p_objConsulationVo.m_strCaseID, p_objConsulationVo.m_strRegisterID))
                    m_objDomain.m_lngUpdRealConsultation(p_objConsulationVo);
                else
                    m_objDomain.m_lngInsertConsultation(p_objConsulationVo);
            }
            // The case update runs after the consultation write; a failure here does not undo the
            // consultation change.
            long lngRes = m_objDomain.m_lngUpdateCaseInfo(p_objCaseInfo);
            // UI work is sent through Dispatcher.Invoke, which blocks until it has run on the UI
            // thread, so controls can be touched even when the save runs on another thread.
            this.Dispatcher.Invoke((Action)(() =>
                {
                    // The editor cache is cleared whether or not the update succeeded.
                    editor.m_clearCacheContext();

                    if (lngRes > 0)
                    {
                        if (this.ShowMessageBoxAtSave) MessageBox.Show("保存成功.");
                        // On success the last saved text is recorded, the status label and case
                        // list are refreshed, and a modify event is logged for the case sequence.
                        m_mthSaveLasttext();
                        lblCaseStutas.Content = RefreshCaseStuats(0);
                        if (RefreshCaseList != null)
                            RefreshCaseList.Invoke(null, null);
                        clsGetCurrentTime objTime = new clsGetCurrentTime();
                        clsEventInfoVO objClsEventInfoVO = new clsEventInfoVO();
                        // The event creator comes from m_ObjGlobalEmployee, not from the login
                        // info used for the lock check, so both globals must be set when the save
                        // succeeds.
                        objClsEventInfoVO.m_strEventCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objClsEventInfoVO.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        objClsEventInfoVO.m_dtmEventTime = objTime.m_dtmDateTimeNow();
                        objClsEventInfoVO.m_strRemarks = "";
                        objClsEventInfoVO.m_intOperationType = clsEventInfoVO.s_intMODIFY; // 操作类型（1创建 2查看 3打印 4修改  5 删除
                        objClsEventInfoVO.m_strCaseSeqId = p_objCaseInfo.m_strCaseSeqID; ;
                        m_objDomain.m_lngInsertEventLog(objClsEventInfoVO.m_strHjalririaId, objClsEventInfoVO);
                    }
                    else
                        MessageBox.Show("保存失败.");
                }));
        }

        #endregion
        #region 保存首页模板
        
        /// <summary>
        /// 保存首页到服务器
        /// </summary>
        /// <param name="p_objCaseData"></param>

        private bool editor_evtSaveCasePageTemplate(PageTemplet p_objCaseData)
        {
            //服务器端病历锁定
            if (m_exclusive)
            {
                // Same exclusive-lock rule as for adding and saving a case: only the lock holder
                // in the first row of lockDoctor may save the page template.
                if (!(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == lockDoctor.Rows[0]["EMPID_CHR"].ToString()))
                {
                    MessageBox.Show("该份病历他人使用中" + "\r\n" + "使用者:" + lockDoctor.Rows[0]["LASTNAME_VCHR"]?.ToString() + "\r\n" + "锁定时间" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间"));
                    return false;
                }
            }

            bool blnCancel = false;//是否放弃
            // As with cases, a true blnCancel from the conversion ends the save before any server
            // call.
            clsPageTempl objPtenmyinfo = m_objgetclsPageTempletVo(p_objCaseData, out blnCancel);
            if (blnCancel == true)
            {
                return false;
            }
            long lngRes = 0;
            // The template is always sent as an add; a result greater than zero is the only
            // success signal.
            lngRes = m_objDomain.m_lngAddPageTempleInfo(objPtenmyinfo);
            if (lngRes > 0)
            {
                clsMessageBox.Show("保存成功.");
                return true;
            }
            else
            {
                clsMessageBox.Show("保存失败.");
                return false;
            }
        }
        /// <summary>
        /// 保存首页内容到需要转换的值VO
        /// </summary>
        /// <param name="p_objPt"></param>
        /// <param name="blnCancel"></param>
        /// <returns></returns>
        private clsPageTempl m_objgetclsPageTempletVo(PageTemplet p_objPt, out bool blnCancel)
        {
            // Copies the page template into the server VO. The department field takes
            // m_strTempletsort and the creation time uses the local DateTime.Now, not
            // clsGetCurrentTime.
            blnCancel = false;
            clsPageTempl objCaseinfo = new clsPageTempl();
            objCaseinfo.m_strCreator_vchr = p_objPt.m_strCreator_vchr;
            objCaseinfo.m_strDept_vchr = p_objPt.m_strTempletsort;
            objCaseinfo.m_strDescription_vchr = p_objPt.m_strDescription_vchr;
            objCaseinfo.m_strCaseXaml = p_objPt.m_strCaseXaml;
            objCaseinfo.m_dtmcreate_dat = DateTime.Now;
            objCaseinfo.m_strTemplateName = p_objPt.m_strTemplateName_vchr;
            objCaseinfo.m_strCaseID = p_objPt.m_strCaseID;
            objCaseinfo.m_strCaseName = p_objPt.m_strCaseName;
            return objCaseinfo;
        }
        #endregion
    }
}
