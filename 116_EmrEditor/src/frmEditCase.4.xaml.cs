/*
 * Builds and fills an EMR editor document for one registered patient. m_mthGetDocumentAndSection
 * parses template XAML and stamps the case id, name, time-limit id and one creation time onto the
 * resulting section. m_mthMoveUpSubProduce later uses the section id plus that creation time to
 * find a section when moving it. m_mthDisplayPatientInfo collects text blocks from editor.Document
 * and maps each one, through dicBlock and a config table, to a SQL statement. It filters the
 * statements with isNeedSql, runs them through m_objDomain in batches of 20, and writes the
 * first-row values back into text blocks, check boxes, dates, QR codes and barcodes. The insert
 * handlers fill text blocks from the diagnosis and operation dictionaries, gating diagnoses on lab
 * checks, and m_blnCheckCaseOrderRelAll compares written documents with order counts to build a
 * warning text.
 */
using jalmeDor.EmrEditor.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Interop;
using System.Reflection;
using System.Windows.Threading;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Core;
using jalmeDor.Mid.CheckValueObject;
using jalmeDor.Ipd.ValueObject;

namespace Emr.Editor
{
    public partial class frmEditCase : UserControl
    {
        /// <summary>
        /// 获取文档和章节.
        /// </summary>
        SectionExt m_mthGetDocumentAndSection(string p_strfdxml, Emr.EditorToolValueObject.clsCaseTemplateVO objCaseTemplate)
        {
            // Set only when the parsed root is a FlowDocumentExt; when the root is a SectionExt it
            // stays null.
            FlowDocumentExt objDoc = null;

            SectionExt objSect = null;

            object objFdxml = null;

            jalmeDor.Base.Global.Info.clsGetCurrentTime objCurTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();

            // One timestamp is taken here and written to the document and its section alike, so
            // both carry the same CreatDate; m_mthMoveUpSubProduce identifies sections by section
            // id together with this value.
            DateTime CreatDate = objCurTime.m_dtmDateTimeNow();//唯一字段

            // The parsed root may be a SectionExt or a FlowDocumentExt; any other root type falls
            // through both branches and the method returns null.
            objFdxml = System.Windows.Markup.XamlReader.Parse(p_strfdxml);

            objSect = objFdxml as SectionExt;

            // A bare section root gets the template's case id, name and time-limit id stamped on
            // it directly and is returned as is.
            if (objSect != null)
            {
                objSect.m_strSectionId = objCaseTemplate.m_strCaseID;
                objSect.m_trSectionName = objCaseTemplate.m_strCaseName;
                objSect.TimeLimitId = objCaseTemplate.m_strTimeLimitID;
                objSect.CreatDate = CreatDate;

            }
            else
            {
                // A whole-document root is stamped at document level first, and its ids are then
                // copied down to a section.
                objDoc = objFdxml as FlowDocumentExt;

                if (objDoc != null)
                {
                    objDoc.m_strCaseId = objCaseTemplate.m_strCaseID;

                    objDoc.m_strTimeLimitId = objCaseTemplate.m_strTimeLimitID;

                    objDoc.m_strCaseName = objCaseTemplate.m_strCaseName;

                    objDoc.m_dtmCreatDate = CreatDate;

                    // The last SectionExt in the document receives the same stamps as the document
                    // and becomes the return value. Last() throws on an empty sequence, so the
                    // template must contain at least one SectionExt.
                    List<SectionExt> sections = TreeHelper.FindChildren<SectionExt>(objDoc).ToList();

                    SectionExt section = sections.Last();

                    section.TimeLimitId = objDoc.m_strTimeLimitId;
                    section.m_trSectionName = objDoc.m_strCaseName;
                    section.m_strSectionId = objDoc.m_strCaseId;
                    section.CreatDate = CreatDate;

                    objSect = section;
                }
            }
            return objSect;
        }

        /// <summary>
        /// 刷新病历
        /// </summary>
        private void m_mthRefresh()
        {
            // Reruns the fill with case type "4" and page-template mode on, which collects every
            // TextBlockExt in the document. No new section is passed, so the date-stamping step
            // for a new section is skipped.
            string registerId = this.m_strRegisterID;
            m_mthDisplayPatientInfo(registerId, "4", null,true);
        }

        /// <summary>
        /// 带出病人对应的典型病历段落内容事件.
        /// </summary>
        /// <param name="dtParagraphInfo">返回的病人对应的典型病历段落内容</param>
        private void m_mthevtPatientInfo(ref DataTable dtParagraphInfo)
        {
            // Delegates to the domain object, which fills the caller's table through the ref
            // parameter for the current m_strRegisterID.
            m_objDomain.m_lngPatientInfo(m_strRegisterID, ref dtParagraphInfo);
        }

        /// <summary>
        /// 显示病人具体信息
        /// </summary>
        private void m_mthDisplayPatientInfo(string p_strRegisterId, string p_strCaseType, SectionExt sectNewSect, bool blnPageTemplate = false, bool blnNeedCheckIsEditable=false)
        {
            // Nothing can be filled without a loaded document; the domain object is created on
            // first use.
            if (editor.Document == null)
                return;
            if (m_objDomain == null)
                m_objDomain = new clsEditorDomain();
            //病人具体信息
            clsEmrPatient_VO objEmrPatient = m_objDomain.m_objGetEmrPatientInfo(p_strRegisterId);

            // Without patient data the user is told and nothing is filled. Past this point
            // objEmrPatient is not read again, because the field values come from the configured
            // SQL instead.
            if (objEmrPatient == null)
            {
                MessageBox.Show("无法获取到病人信息，请联系系统管理员。", "提示", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Records the logged-in employee's last name on the patient object.
            objEmrPatient.m_strEmpName_VCHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            if (objEmrPatient == null)
                return;

            List<TextBlockExt> listTemp = null;//获取需要带出的TextBlockExt

            // In page-template mode, and for every case type other than "2", every TextBlockExt in
            // the document is collected.
            if (blnPageTemplate)
            {
                listTemp = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList<TextBlockExt>();
            }
            else
            {
                if (p_strCaseType != "2")//检查检验报告和检查检验单登记
                {
                    // 向下兼容 #188165 历史病历不能带出新患者信息.
                    listTemp = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList<TextBlockExt>();
                }
                else if (p_strCaseType == "2")
                {
                    // For case type "2", text blocks from the first PageHeader are taken first and
                    // all document text blocks are appended after them. An exception while
                    // gathering the document blocks is swallowed, keeping whatever had been
                    // collected.
                    List<PageHeader> pageheader = TreeHelper.FindChildren<PageHeader>(editor.Document).ToList<PageHeader>();
                    if (pageheader != null && pageheader.Count > 0)
                    {
                        listTemp = TreeHelper.FindChildren<TextBlockExt>(pageheader[0]).ToList<TextBlockExt>();
                    }
                    try
                    {
                        if (listTemp == null)
                        {
                            listTemp = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList<TextBlockExt>();
                        }
                        else
                        {
                            listTemp.AddRange(TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList<TextBlockExt>());
                        }
                    }
                    catch (Exception)
                    { }

                }

            }
            if (listTemp != null)
            {
                // The config table is read only when there are blocks to fill. With no blocks it
                // stays an empty table and the mapping loop adds nothing.
                DataTable dtConfigFieldInfo = new DataTable();

                if (listTemp.Count > 0)//增加条件，不为0时才读取数据表，因为有些不需要读，减少时间消耗
                {
                    //客户端缓存变量，主要是取配置字段对应患者的哪个属性这个值
                    m_objDomain.m_lngGetAllConfigFieldInfo(1, out dtConfigFieldInfo);
                }
                //读取sql
                List<string> lststrSQL = new List<string>();
                // lststrSQL and lstTextBlock are parallel lists: entry k of one belongs to entry k
                // of the other, and every later add, remove and index keeps them in step.
                List<TextBlockExt> lstTextBlock = new List<TextBlockExt>();
                #region//读取所有sql语句，批量获取数据
                // A block is mapped only when its id is a key in dicBlock. Its
                // m_strPatient_VO_Member is compared, trimmed, with column 1 of each config row,
                // and the first matching row's column 0 supplies the SQL for that block.
                foreach (TextBlockExt item in listTemp)
                {
                    if (!string.IsNullOrEmpty(item.m_strTextBlockId))
                    {
                        if (this.dicBlock.ContainsKey(item.m_strTextBlockId))
                        {
                            foreach (DataRow rowTemp in dtConfigFieldInfo.Rows)
                            {
                                if (this.dicBlock[item.m_strTextBlockId].m_strPatient_VO_Member.Trim() == rowTemp[1].ToString().Trim())
                                {
                                    // When editability is checked, a matching row flagged
                                    // iseditable = "1" ends the search without queuing SQL, so
                                    // that block keeps its current text.
                                    if (blnNeedCheckIsEditable)
                                    {
                                        if (rowTemp["iseditable"].ToString() == "1")
                                        {
                                            //设置了可编辑，所以带出内容时不用替换，保持原样
                                            break;
                                        }
                                    }
                                    lststrSQL.Add(rowTemp[0].ToString());
                                    lstTextBlock.Add(item);
                                    break;
                                }
                            }
                        }

                        // This step is independent of the SQL mapping. In page-template mode, date
                        // and date-time blocks whose enclosing SectionExt is the newly added
                        // section get the current time, formatted with their own format string.
                        if (blnPageTemplate)
                        {
                            if (item.TextBlockType == TextBlockExtType.日期 || item.TextBlockType== TextBlockExtType.日期时间)
                            {
                                if (sectNewSect != null)
                                {
                                    if (TreeHelper.TryFindParent<SectionExt>(item) == sectNewSect)
                                    {
                                        //万能段落中的日期控件
                                        jalmeDor.Base.Global.Info.clsGetCurrentTime objCurTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                                        // The value is written through the TextBlockExt member and
                                        // again through a TextBlock cast, so whichever Text member
                                        // each reference resolves to receives it.
                                        item.Text = objCurTime.m_dtmDateTimeNow().ToString(item.StrFormatstring);
                                        ((TextBlock)item).Text = objCurTime.m_dtmDateTimeNow().ToString(item.StrFormatstring);
                                    }
                                }
                            }
                        }

                    }

                }
                //去掉不合法的sql执行语句--判断select后面的语句是否存在on * from等
                for (int count = 0; count < lststrSQL.Count; count++)
                {
                    // A statement rejected by isNeedSql is removed from both lists at the same
                    // index. count is then stepped back so that the element shifted into this slot
                    // is checked next.
                    if (!isNeedSql(lststrSQL[count]))
                    {
                        lststrSQL.RemoveAt(count);
                        lstTextBlock.RemoveAt(count);
                        //sql语句被删除后需要count--否则会报数组越界超出部分
                        count--;
                    }
                }
                //执行sql 现在采用的是20条sql为一个集合执行一个sql语句，不知道多而长的sql语句是否正常执行
                int blnIndex = lststrSQL.Count / 20;
                // Statements run in batches of 20: blnIndex counts full batches and blnIndexmod
                // the remainder. For 45 statements that is 2 batches (0–19 and 20–39) plus a tail
                // of 5 (40–44). For 13 it is 0 full batches, handled by the single call below, and
                // for 40 there is no tail.
                int blnIndexmod = lststrSQL.Count % 20;
                DataTable tempSqlData;
                // With fewer than 20 statements, all of them go in one call, even when the list is
                // empty. Results are applied only when the returned column count equals the
                // statement count, because column k of row 0 is read as the answer to statement k.
                if (blnIndex == 0)
                {
                    m_objDomain.m_lngGetConfigFieldByAllSql(p_strRegisterId, lststrSQL, out tempSqlData);
                    if (tempSqlData != null)
                    {
                        if (tempSqlData.Columns.Count > 0 && tempSqlData.Columns.Count == lststrSQL.Count)
                        {
                            for (int count11 = 0; count11 < lststrSQL.Count; count11++)
                            {
                                // A non-empty value is written into its block; an empty or DBNull
                                // value instead turns the block's text red.
                                if (tempSqlData.Rows[0][count11] != DBNull.Value && tempSqlData.Rows[0][count11].ToString().Trim() != "")
                                {//相对于原始相比少了从字典中validateControlValue和validateControlValueQC操作
                                    TextBlockExt lblTextBlockExt = lstTextBlock[count11];
                                    // The value is split on commas, with empty pieces dropped, so
                                    // it can be matched against check-box ids.
                                    string[] arrayValue = tempSqlData.Rows[0][count11].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    bool blnIsCheckBox = false;
                                    #region//存在checkbox
                                    // A block whose first inline is an InlineUIContainer holding a
                                    // WrapPanel with check boxes is treated as a choice list
                                    // rather than as text.
                                    Inline lblInline = TreeHelper.FindChildren<Inline>(lblTextBlockExt).FirstOrDefault();
                                    if (lblInline != null)
                                    {
                                        if (lblInline is System.Windows.Documents.InlineUIContainer)
                                        {
                                            WrapPanel lblWarp = TreeHelper.FindChildren<WrapPanel>(lblInline).FirstOrDefault();
                                            if (lblWarp != null)
                                            {
                                                List<CheckBox> lstChek = TreeHelper.FindChildren<CheckBox>(lblWarp).ToList<CheckBox>();
                                                if (lstChek.Count > 0)
                                                {

                                                    foreach (CheckBox Chetemp in lstChek)
                                                    {
                                                        // Each check-box name is split by
                                                        // TextBlockExt.m_strEleNameSplit; names with fewer
                                                        // than four parts are skipped, and the fourth part
                                                        // is the id. For example, the value "3,5" ticks
                                                        // boxes whose fourth part is "3" or "5". Other boxes
                                                        // keep their state, because nothing here clears
                                                        // IsChecked.
                                                        string[] strParameter = System.Text.RegularExpressions.Regex.Split(Chetemp.Name, TextBlockExt.m_strEleNameSplit);
                                                        if (strParameter.Length < 4)
                                                        {
                                                            continue;
                                                        }
                                                        string strTempId = strParameter[3];
                                                        if (arrayValue.Contains(strTempId))
                                                            Chetemp.IsChecked = true;
                                                    }
                                                    // Once check boxes are found, the plain-text write
                                                    // below is skipped, even if no box matched.
                                                    blnIsCheckBox = true;
                                                }
                                            }

                                        }
                                    }
                                    #endregion
                                    if (!blnIsCheckBox)
                                    {
                                        lstTextBlock[count11].Text = tempSqlData.Rows[0][count11].ToString();
                                        ((TextBlock)lstTextBlock[count11]).Text = tempSqlData.Rows[0][count11].ToString();
                                    }
                                    // Date blocks with a format string are reparsed and
                                    // reformatted, but only the TextBlock text is replaced; a
                                    // value that fails to parse keeps its raw text. QR-code and
                                    // barcode blocks are regenerated from the TextBlockExt text
                                    // written just above.
                                    if (lstTextBlock[count11].TextBlockType == TextBlockExtType.日期 || lstTextBlock[count11].TextBlockType == TextBlockExtType.日期时间)
                                    {
                                        if (!string.IsNullOrWhiteSpace(lstTextBlock[count11].StrFormatstring))
                                        {
                                            DateTime datetimeTemp = new DateTime();
                                            if (DateTime.TryParse(tempSqlData.Rows[0][count11].ToString(), out datetimeTemp))
                                            {
                                                ((TextBlock)lstTextBlock[count11]).Text = datetimeTemp.ToString(lstTextBlock[count11].StrFormatstring);
                                            }
                                        }
                                    }
                                    else if (lstTextBlock[count11].TextBlockType == TextBlockExtType.二维码)
                                    {
                                        lstTextBlock[count11].SetQrValue(lstTextBlock[count11].Text);
                                    }
                                    else if (lstTextBlock[count11].TextBlockType == TextBlockExtType.条码)
                                    {
                                        lstTextBlock[count11].SetBarValue(lstTextBlock[count11].Text);
                                    }
                                }
                                else
                                {
                                    ((TextBlock)lstTextBlock[count11]).Foreground = new SolidColorBrush(Color.FromRgb(0xff, 0x00, 0x00));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Batch i covers statements i*20 through i*20+19, so column j of its result
                    // belongs to lstTextBlock[i*20 + j].
                    for (int i = 0; i < blnIndex; i++)
                    {
                        m_objDomain.m_lngGetConfigFieldByAllSql(p_strRegisterId,
                            lststrSQL.GetRange(i * 20, 20), out tempSqlData);
                        if (tempSqlData != null)
                        {
                            if (tempSqlData.Columns.Count > 0)
                            {
                                for (int j = 0; j < tempSqlData.Columns.Count; j++)
                                {
                                    // Each column is handled the same way as in the single-call
                                    // path: check boxes, plain text, date formatting, QR code or
                                    // barcode, or red text when the value is empty.
                                    if (tempSqlData.Rows[0][j] != DBNull.Value && tempSqlData.Rows[0][j].ToString().Trim() != "")
                                    {//相对于原始相比少了从字典中validateControlValue和validateControlValueQC操作
                                        TextBlockExt lblTextBlockExt = lstTextBlock[i * 20 + j];
                                        string[] arrayValue = tempSqlData.Rows[0][j].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        bool blnIsCheckBox = false;
                                        #region//存在checkbox
                                        Inline lblInline = TreeHelper.FindChildren<Inline>(lblTextBlockExt).FirstOrDefault();
                                        if (lblInline != null)
                                        {
                                            if (lblInline is System.Windows.Documents.InlineUIContainer)
                                            {
                                                WrapPanel lblWarp = TreeHelper.FindChildren<WrapPanel>(lblInline).FirstOrDefault();
                                                if (lblWarp != null)
                                                {
                                                    List<CheckBox> lstChek = TreeHelper.FindChildren<CheckBox>(lblWarp).ToList<CheckBox>();
                                                    if (lstChek.Count > 0)
                                                    {

                                                        foreach (CheckBox Chetemp in lstChek)
                                                        {
                                                            string[] strParameter = System.Text.RegularExpressions.Regex.Split(Chetemp.Name, TextBlockExt.m_strEleNameSplit);
                                                            if (strParameter.Length < 4)
                                                            {
                                                                continue;
                                                            }
                                                            string strTempId = strParameter[3];
                                                            if (arrayValue.Contains(strTempId))
                                                                Chetemp.IsChecked = true;
                                                        }
                                                        blnIsCheckBox = true;
                                                    }
                                                }

                                            }
                                        }
                                        #endregion
                                        if (!blnIsCheckBox)
                                        {
                                            lstTextBlock[i * 20 + j].Text = tempSqlData.Rows[0][j].ToString();
                                            ((TextBlock)lstTextBlock[i * 20 + j]).Text = tempSqlData.Rows[0][j].ToString();
                                        }
                                        if (lstTextBlock[i * 20 + j].TextBlockType == TextBlockExtType.日期 || lstTextBlock[i * 20 + j].TextBlockType == TextBlockExtType.日期时间)
                                        {
                                            if (!string.IsNullOrWhiteSpace(lstTextBlock[i * 20 + j].StrFormatstring))
                                            {
                                                DateTime datetimeTemp = new DateTime();
                                                if (DateTime.TryParse(tempSqlData.Rows[0][j].ToString(), out datetimeTemp))
                                                {
                                                    ((TextBlock)lstTextBlock[i * 20 + j]).Text = datetimeTemp.ToString(lstTextBlock[i * 20 + j].StrFormatstring);
                                                }
                                            }
                                        }
                                        else if (lstTextBlock[i * 20 + j].TextBlockType == TextBlockExtType.二维码)
                                        {
                                            lstTextBlock[i * 20 + j].SetQrValue(lstTextBlock[i * 20 + j].Text);
                                        }
                                        else if (lstTextBlock[i * 20 + j].TextBlockType == TextBlockExtType.条码)
                                        {
                                            lstTextBlock[i * 20 + j].SetBarValue(lstTextBlock[i * 20 + j].Text);
                                        }
                                    }
                                    else
                                    {
                                        ((TextBlock)lstTextBlock[i * 20 + j]).Foreground = new SolidColorBrush(Color.FromRgb(0xff, 0x00, 0x00));
                                    }
                                }
                            }
                        }
                    }
                }
                // The tail batch runs only after at least one full batch, since with under 20
                // statements the single call above already covered them all. For 45 statements it
                // fetches GetRange(40, 5) and maps column j to lstTextBlock[40 + j].
                if (blnIndex > 0 && blnIndexmod > 0)
                {
                    m_objDomain.m_lngGetConfigFieldByAllSql(p_strRegisterId, lststrSQL.GetRange(blnIndex * 20, blnIndexmod), out tempSqlData);
                    if (tempSqlData != null)
                    {
                        if (tempSqlData.Columns.Count > 0)
                        {
                            for (int j = 0; j < tempSqlData.Columns.Count; j++)
                            {
                                if (tempSqlData.Rows[0][j] != DBNull.Value && tempSqlData.Rows[0][j].ToString().Trim() != "")
                                {//相对于原始相比少了从字典中validateControlValue和validateControlValueQC操作
                                    // The block index is offset by the 20 × blnIndex statements
                                    // already handled in full batches.
                                    TextBlockExt lblTextBlockExt = lstTextBlock[blnIndex * 20 + j];
                                    string[] arrayValue = tempSqlData.Rows[0][j].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    bool blnIsCheckBox = false;
                                    #region//存在checkbox
                                    Inline lblInline = TreeHelper.FindChildren<Inline>(lblTextBlockExt).FirstOrDefault();
                                    if (lblInline != null)
                                    {
                                        if (lblInline is System.Windows.Documents.InlineUIContainer)
                                        {
                                            WrapPanel lblWarp = TreeHelper.FindChildren<WrapPanel>(lblInline).FirstOrDefault();
                                            if (lblWarp != null)
                                            {
                                                List<CheckBox> lstChek = TreeHelper.FindChildren<CheckBox>(lblWarp).ToList<CheckBox>();
                                                if (lstChek.Count > 0)
                                                {

                                                    foreach (CheckBox Chetemp in lstChek)
                                                    {
                                                        string[] strParameter = System.Text.RegularExpressions.Regex.Split(Chetemp.Name, TextBlockExt.m_strEleNameSplit);
                                                        if (strParameter.Length < 4)
                                                        {
                                                            continue;
                                                        }
                                                        string strTempId = strParameter[3];
                                                        if (arrayValue.Contains(strTempId))
                                                            Chetemp.IsChecked = true;
                                                    }
                                                    blnIsCheckBox = true;
                                                }
                                            }

                                        }
                                    }
                                    #endregion
                                    if (!blnIsCheckBox)
                                    {
                                        lstTextBlock[blnIndex * 20 + j].Text = tempSqlData.Rows[0][j].ToString();
                                        ((TextBlock)lstTextBlock[blnIndex * 20 + j]).Text = tempSqlData.Rows[0][j].ToString();
                                    }
                                    if (lstTextBlock[blnIndex * 20 + j].TextBlockType == TextBlockExtType.日期 || lstTextBlock[blnIndex * 20 + j].TextBlockType == TextBlockExtType.日期时间)
                                    {
                                        if (!string.IsNullOrWhiteSpace(lstTextBlock[blnIndex * 20 + j].StrFormatstring))
                                        {
                                            DateTime datetimeTemp = new DateTime();
                                            if (DateTime.TryParse(tempSqlData.Rows[0][j].ToString(), out datetimeTemp))
                                            {
                                                ((TextBlock)lstTextBlock[blnIndex * 20 + j]).Text = datetimeTemp.ToString(lstTextBlock[blnIndex * 20 + j].StrFormatstring);
                                            }
                                        }
                                    }
                                    else if (lstTextBlock[blnIndex * 20 + j].TextBlockType == TextBlockExtType.二维码)
                                    {
                                        lstTextBlock[blnIndex * 20 + j].SetQrValue(lstTextBlock[blnIndex * 20 + j].Text);
                                    }
                                    else if (lstTextBlock[blnIndex * 20 + j].TextBlockType == TextBlockExtType.条码)
                                    {
                                        lstTextBlock[blnIndex * 20 + j].SetBarValue(lstTextBlock[blnIndex * 20 + j].Text);
                                    }
                                }
                                else
                                {
                                    ((TextBlock)lstTextBlock[blnIndex * 20 + j]).Foreground = new SolidColorBrush(Color.FromRgb(0xff, 0x00, 0x00));
                                }

                            }
                        }
                    }


                }
                #endregion
            }
        }
        /// <summary>
        /// 判断是否需要查询的sql
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isNeedSql(string str)
        {
            try
            {
                // Lowercases the statement, then scans the select list from the first "select" to
                // the first "from".
                str = str.Trim();
                str = str.ToLower();
                int intIfrom = str.IndexOf("select");
                int intIEnd = str.IndexOf("from");
                // i tracks parenthesis depth; blnIsFunction is set on "(" and cleared on ")".
                bool blnIsFunction = false;
                int i = 0;
                // A "*" or "," at depth zero rejects the statement. For example, "select name from
                // t" and "select count(*) from t" pass, while "select a, b from t" and "select *
                // from t" fail. With no "from" the end index is -1, the loop body never runs, and
                // the statement passes.
                for (int count = intIfrom; count < intIEnd; count++)
                {
                    if (str[count].ToString() == "(")
                    {
                        blnIsFunction = true;
                        i++;
                    }
                    else if (str[count].ToString() == ")")
                    {
                        blnIsFunction = false;
                        i--;
                    }
                    else if (!blnIsFunction && i == 0)
                        if (str[count].ToString() == "*" || str[count].ToString() == ",")
                            return false;
                }
            }
            catch
            {
                // A null statement, or one with "from" but no "select" (start index -1, so the
                // first character read throws), returns false here.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a public instance field of the patient object by name, ignoring case, and returns
        /// its ToString(). A null or empty name, a null patient, an unknown field or a null value
        /// all give an empty string. Only fields are searched, not properties.
        /// </summary>
        private string getPropertyValueOfEmrPatient_VO(clsEmrPatient_VO p_objPatient, string p_strMemberName)
        {
            if (string.IsNullOrEmpty(p_strMemberName) || p_objPatient == null)
                return string.Empty;

            p_strMemberName = p_strMemberName.Trim();

            Type myType = p_objPatient.GetType();

            FieldInfo tempInfo = myType.GetField(p_strMemberName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

            if (tempInfo != null)
            {
                object objValue = tempInfo.GetValue(p_objPatient);

                if (objValue != null)
                    return objValue.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// A TextBlock sender opens the ICD-10 dictionary and a List&lt;string&gt; sender gets one
        /// typed string appended; cancelling either dialog sets e.Cancel so the caller drops the
        /// insert.
        /// </summary>
        private void editor_m_evtInsertTextBlock(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBlockExt oSenderTextBlock = sender as TextBlockExt;
            if (sender is TextBlock)
            {
                jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm oDictionary = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm();
                string strChinName = string.Empty;
                string strCode = string.Empty;
                // "1" opens the single-select dialog; any other value opens the multi-select
                // dialog.
                if (oSenderTextBlock.m_strMutiSelect == "1")
                {
                    //单选
                    if (!oDictionary.ShowAndReturnCodeAndName(out strChinName, out strCode))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    //多选
                    if (!oDictionary.ShowAndReturnCodeAndNameMutiSelectMode(out strChinName, out strCode))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                //新增诊断需要明确的检验条件判断
                Emr.EditorToolValueObject.clsDiagnosisGroupVO[] objDiagnosisGroup;
                // The chosen code is checked against the patient's lab results, grouped per
                // diagnosis group.
                m_objDomain.m_lngGetDiagnosisCheck(m_strRegisterID, strCode, out objDiagnosisGroup);
                StringBuilder strDiagnosisTipStr = new StringBuilder();
                bool blnNoHaveCheckItem = true;//无该检验信息
                bool canInsert = true;//满足条件可插入
                // With no groups the diagnosis is inserted directly. With groups, every check item
                // that has no value, or a value outside range, adds a line to the message and
                // clears blnNoHaveCheckItem; that cancels the insert and shows the collected
                // lines.
                if (objDiagnosisGroup != null && objDiagnosisGroup.Length > 0)
                {
                    foreach (Emr.EditorToolValueObject.clsDiagnosisGroupVO objDiagnosisGroupVO in objDiagnosisGroup)
                    {
                        if (objDiagnosisGroupVO.m_objCheckItemArr == null)
                        {
                            // A group without an item array does not block insertion, but clears
                            // canInsert so the success message is not shown.
                            canInsert = false;
                        }
                        else
                        {
                            foreach (Emr.EditorToolValueObject.clsDiagnosisCheckItemVO objDiagnosisCheckItemVO in objDiagnosisGroupVO.m_objCheckItemArr)
                            {
                                if (objDiagnosisCheckItemVO.m_objValue == null)
                                {
                                    strDiagnosisTipStr.Append(objDiagnosisCheckItemVO.m_strItemName).Append("没有相应的检验数据,不能下此诊断");
                                    blnNoHaveCheckItem = false;
                                }
                                else if (objDiagnosisCheckItemVO.m_objValue != null && !objDiagnosisCheckItemVO.m_blnIsInSection)
                                {
                                    strDiagnosisTipStr.Append(objDiagnosisCheckItemVO.m_strItemName).Append("检验结果不在参考范围内，不能下此诊断");
                                    blnNoHaveCheckItem = false;
                                }
                                // A newline follows every item, including items that pass, so
                                // passing items add blank lines to the message.
                                strDiagnosisTipStr.Append(Environment.NewLine);
                            }
                        }
                    }
                    if (!blnNoHaveCheckItem)
                    {
                        e.Cancel = true;
                        MessageBox.Show(strDiagnosisTipStr.ToString());
                    }
                    else
                    {
                        if (canInsert)
                        {
                            MessageBox.Show("检验结果符合条件，可以下此诊断");
                        }
                        // On success the block shows the dictionary name and stores the code in
                        // m_strICDCode.
                        if (oSenderTextBlock != null)
                        {
                            oSenderTextBlock.Text = strChinName;
                            oSenderTextBlock.m_strICDCode = strCode;
                        }
                    }
                }
                else
                {
                    if (oSenderTextBlock != null)
                    {
                        oSenderTextBlock.Text = strChinName;
                        oSenderTextBlock.m_strICDCode = strCode;
                    }
                }
            }
            else if (sender is List<string>)
            {
                // The typed text is appended to the sender list only when the dialog returns true.
                EmrControl.dlgInput dlg = new EmrControl.dlgInput();
                if (dlg.ShowDialog() == true)
                {
                    List<string> strInput = sender as List<string>;
                    strInput.Add(dlg.m_strInput);
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Works like the diagnosis handler without lab checks. A TextBlock sender opens the
        /// operation dictionary; cancelling sets e.Cancel, otherwise a TextBlockExt sender receives
        /// the name and m_strOperationCode. Any other sender is ignored.
        /// </summary>
        private void editor_m_evtInsertOperation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBlock)
            {
                jalmeDor.Pub.DictionaryTool.Gui.clsShowOperationQureyForm oDictionary = new jalmeDor.Pub.DictionaryTool.Gui.clsShowOperationQureyForm();
                {
                    string strChinName = string.Empty;
                    string strCode = string.Empty;
                    if (!oDictionary.ShowAndReturnCodeAndName(ref strChinName, ref strCode))
                    {
                        e.Cancel = true;
                        return;
                    }
                    TextBlockExt oSenderTextBlock = sender as TextBlockExt;
                    if (oSenderTextBlock != null)
                    {
                        oSenderTextBlock.Text = strChinName;
                        oSenderTextBlock.m_strOperationCode = strCode;
                    }
                }
            }
        }
        //检查病例与医嘱是否关联  注意调动之前先判断是否有必要，标志位
        private string m_blnCheckCaseOrderRelAll(string p_strRegsterID)
        {
            // Returns an empty string when every relation matches. Otherwise it returns lines for
            // orders still to be issued, followed by lines for documents still to be written.
            bool blnIsOrderCase = true;
            StringBuilder strbuiMsg = new StringBuilder();
            Emr.EditorToolValueObject.clsCaseVsOrder[] objCaseOrderReltion;
            m_objDomain.m_lngGetCaseOrderRelByCaseID(p_strRegsterID, out objCaseOrderReltion);
            if (objCaseOrderReltion != null && objCaseOrderReltion.Length > 0)
            {
                StringBuilder strbuiOrderMsg = new StringBuilder();
                StringBuilder strbuiCaseMsg = new StringBuilder();
                int intOrderCountMore = 0;
                int intCaseCountMore = 0;
                foreach (Emr.EditorToolValueObject.clsCaseVsOrder item in objCaseOrderReltion)
                {
                    // Relations 0 and 2 check that orders cover documents. For example, 3
                    // documents against 1 order reports 2 orders still to be issued.
                    if (item.m_intRelation == 0 ||
                        item.m_intRelation == 2)
                    {
                        if (item.m_intCaseCount > item.m_strOrderCount)
                        {
                            blnIsOrderCase = false;
                            string strMsg = string.Format("待开医嘱【{0}】{1}份 --> 已开医嘱 {5}{4}份，已填文书 {3}{2}份。", item.m_strOrderName,
                                item.m_intCaseCount - item.m_strOrderCount, item.m_intCaseCount, item.m_strCaseName, item.m_strOrderCount, item.m_strOrderName);
                            strbuiOrderMsg.Append(strMsg).Append(Environment.NewLine);
                        }
                    }
                    // Relations 1 and 2 check that documents cover orders. For example, 1 document
                    // against 4 orders reports 3 documents still to be written. Relation 2 runs
                    // both checks.
                    if (item.m_intRelation == 1 ||
                         item.m_intRelation == 2)
                    {
                        if (item.m_intCaseCount < item.m_strOrderCount)
                        {
                            blnIsOrderCase = false;
                            string strMsg = string.Format("待填文书【{0}】{1}份 --> 已开医嘱 {5}{4}份，已填文书 {3}{2}份。", item.m_strCaseName,
                                item.m_strOrderCount - item.m_intCaseCount, item.m_intCaseCount, item.m_strCaseName, item.m_strOrderCount, item.m_strOrderName);
                            strbuiCaseMsg.Append(strMsg).Append(Environment.NewLine);
                        }
                    }
                }
                // Order shortfalls are placed ahead of document shortfalls in the result.
                if (!blnIsOrderCase)
                {
                    if (strbuiOrderMsg.ToString() != "")
                    {
                        strbuiMsg.Append(strbuiOrderMsg);
                    }
                    if (strbuiCaseMsg.ToString() != "")
                    {
                        strbuiMsg.Append(strbuiCaseMsg);
                    }
                }
            }
            return strbuiMsg.ToString();
        }
        /// <summary>
        /// 移动按钮实现
        /// </summary>
        /// <param name="p_secSubProduceSection"></param>
        /// <param name="p_strCaseID"></param>
        /// <param name="p_dtmCreatDate"></param>
        private void m_mthMoveUpSubProduce(SectionExt p_secSubProduceSection, string p_strCaseID, DateTime p_dtmCreatDate)
        {
            // Moves the SectionExt under the caret one place up among the document's sections; the
            // first section wraps round to after the last one.
            if (editor != null)
            {
                TextPointer curCaretPosition = editor.TextBox.CaretPosition;
                if (curCaretPosition != null)
                {
                    SectionExt curSection = curCaretPosition.Parent.TryFindParent<SectionExt>();
                    SectionExt CopySection = new SectionExt();
                    FlowDocumentExt CurFlowDoc = editor.Document as FlowDocumentExt;
                    bool blnFirstSection = false;
                    try
                    {
                        List<SectionExt> listSect = TreeHelper.FindChildren<SectionExt>(CurFlowDoc).ToList();
                        CopySection = null;
                        if (CurFlowDoc != null)
                        {
                            // With a single section, or none, there is nothing to move.
                            if (listSect.Count > 1)
                            {
                                for (int i = 0; i < listSect.Count; i++)
                                {
                                    // Sections are matched on m_strSectionId and CreatDate
                                    // together, the pair stamped by m_mthGetDocumentAndSection, so
                                    // two copies of one template are told apart by their creation
                                    // time.
                                    if (listSect[i].m_strSectionId == curSection.m_strSectionId && listSect[i].CreatDate == curSection.CreatDate)
                                    {                                     
                                        if (i >= 1)
                                            CopySection = listSect[i - 1];
                                        else
                                        {
                                            // With sections A, B and C, a caret in B puts B before
                                            // A (B, A, C), and a caret in A puts A after C (B, C,
                                            // A).
                                            CopySection = listSect[listSect.Count - 1];
                                            blnFirstSection = true;
                                        }
                                        break;
                                    }
                                }
                                if (CopySection != null)
                                {
                                    // The section is removed before being reinserted next to its
                                    // neighbour, because a block cannot sit in the collection
                                    // twice.
                                    CurFlowDoc.Blocks.Remove(curSection);
                                    if (blnFirstSection)
                                        CurFlowDoc.Blocks.InsertAfter(CopySection, curSection);
                                    else
                                        CurFlowDoc.Blocks.InsertBefore(CopySection, curSection);
                                    editor.Document = CurFlowDoc;
                                }
                            }
                        }
                    }
                    catch (Exception msg)
                    {
                        // Any exception during the search or move is shown in a message box rather
                        // than thrown to the caller.
                        MessageBox.Show(msg.Message);
                    }
                }
            }
        }


    }
}
