/*
 * Validates the open medical-record document and inserts outside content into the editor. The four
 * m_blnCheck… methods each scan the document's ParagraphExt and TextBlockExt elements against rows
 * fetched through m_objDomain. Each builds one message from the offending names, joined by
 * full-width commas with a suffix, and returns "" when nothing is wrong. Text from the
 * data-reference and special-character dialogs is inserted at the caret through
 * InsertStringToEditor. Imported paragraphs go through InsertParagrahExtToEditor, which delegates
 * placement to insertParagraph. On unload and in the finalizer, the case lock recorded in
 * lockDoctor is released when the logged-in employee holds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using jalmeDor.Emr.IWcf;
using System.Data;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorValueObject;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Plug.Print;
using jalmeDor.EmrEditor.Plug.PrintPreview;
using Emr.Editor;
using Emr.CheckRoom.VO;
using Emr.EditorToolValueObject;
using System.Collections;//引入发送自定义病历的命名空间
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Markup;
using System.Xml;

namespace Emr.Editor
{
    public partial class frmEditCase : UserControl
    {
        /// <summary>
        /// Fetches the diagnoses configured for the case. Any diagnosis whose m_strDiagnoseID
        /// matches no TextBlockExt.m_strICDCode in the document is reported by its m_strICDName.
        /// With names A and B missing the result is "A，B缺失！". A null or empty case id, or a null
        /// result from the domain call, returns "".
        /// </summary>
        private string m_blnCheckNotNull(string p_strCaseId)//校验诊断是否缺失
        {
            clsDiagRelationVO[] m_strDiagInfo = null;//病种信息
            string res = "";
            string strMiss = "";
            if (!string.IsNullOrEmpty(p_strCaseId))
            {
                m_objDomain.m_lngGetCheckNotNullByCaseID(p_strCaseId, out m_strDiagInfo);
                if (m_strDiagInfo != null)
                {
                    List<TextBlockExt> textblockelemlist = editor.Document.FindChildren<TextBlockExt>().ToList();
                    foreach (clsDiagRelationVO icdinfo in m_strDiagInfo)
                    {
                        // A diagnosis counts as present if at least one text block anywhere in the
                        // document carries its code, whichever paragraph that block is in.
                        int count = textblockelemlist.Where(p => p.m_strICDCode == icdinfo.m_strDiagnoseID).ToList().Count;
                        if (count == 0)
                        {
                            strMiss += icdinfo.m_strICDName + "，";
                        }
                    }
                    // Every entry ends with "，", so the Substring only drops the trailing comma.
                    // IndexOf > 0 means that if the first name is empty (strMiss begins with "，"),
                    // no message is produced.
                    if (strMiss != "" && strMiss.IndexOf('，') > 0)
                    {
                        res = strMiss.Substring(0, strMiss.Length - 1) + "缺失！";
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// For each keyword setup, the check applies only to paragraphs whose StrParagraphID equals
        /// the setup's paragraph id. Within those it applies only when a text block in the
        /// paragraph carries the setup's diagnosis code. Each keyword missing from the paragraph
        /// text is collected. The keyword check runs once per matching text block, and the result
        /// follows the same "…缺失！" format as the diagnosis check.
        /// </summary>
        private string m_blnCheckKeyWord()//校验段落关键词
        {
            clsDPKWSetupInfoVO[] m_strDiagKeyWordInfo = null;//病种关键词信息
            string res = "";
            string strMiss = "";
            // A null setup array skips the scan and leaves the result "".
            m_objDomain.m_lngGetCheckKeyWordByCaseID(out m_strDiagKeyWordInfo);
            List<ParagraphExt> paraelemlist = editor.Document.FindChildren<ParagraphExt>().ToList<ParagraphExt>();
            if (m_strDiagKeyWordInfo != null)
            {
                foreach (clsDPKWSetupInfoVO keywordinfo in m_strDiagKeyWordInfo)
                {
                    for (int i = 0; i < paraelemlist.Count; i++)
                    {
                        if (paraelemlist[i].StrParagraphID == keywordinfo.m_strParagraphID)
                        {
                            List<TextBlockExt> textblockelemlist = paraelemlist[i].FindChildren<TextBlockExt>().ToList();
                            for (int j = 0; j < textblockelemlist.Count; j++)
                            {
                                if (textblockelemlist[j].m_strICDCode == keywordinfo.m_strDiagnoseID)
                                {

                                    // Contains is matched against the concatenated text, so a
                                    // keyword split across two runs is still found.
                                    List<Run> runelem = paraelemlist[i].FindChildren<Run>().ToList();
                                    // The text of all the paragraph's runs is searched together.
                                    string strpatternLastText = string.Concat(runelem.Select(r => r.Text));
                                    string strKey = keywordinfo.m_strKeyword;
                                    // Setups hold several keywords separated by '|'. For example,
                                    // "发热|咳嗽" is checked as two words. An empty segment is always
                                    // found, because Contains("") is true, so it is never
                                    // reported.
                                    string[] m_strDiagKeyWordArr = strKey.Split('|');
                                    for (int k = 0; k < m_strDiagKeyWordArr.Length; k++)
                                    {
                                        if (!strpatternLastText.Contains(m_strDiagKeyWordArr[k].ToString()))
                                        {
                                            strMiss += m_strDiagKeyWordArr[k].ToString() + "，";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (strMiss != "" && strMiss.IndexOf('，') > 0)
            {
                res = strMiss.Substring(0, strMiss.Length - 1) + "缺失！";
            }
            return res;
        }

        /// <summary>
        /// Reports paragraphs whose id occurs more than once in the document. The count is taken
        /// over the whole list for every paragraph, so each pair is compared (n² work). IDList
        /// holds the names already reported, so three copies of paragraph "X" still give the single
        /// message "X重复！".
        /// </summary>
        private string m_blnCheckRepeat()//校验重复
        {
            List<string> IDList = new List<string>();
            string res = "";
            string strMiss = "";
            List<ParagraphExt> paraelemlist = editor.Document.FindChildren<ParagraphExt>().ToList<ParagraphExt>();
            foreach (ParagraphExt para in paraelemlist)
            {
                // Paragraphs without an id are ignored, so any number of plain paragraphs never
                // trigger the check.
                if (!string.IsNullOrEmpty(para.StrParagraphID))
                {
                    int count = paraelemlist.Where(p => p.m_strParagraphId == para.m_strParagraphId).ToList().Count;
                    if (count > 1)
                    {
                        if (!IDList.Contains(para.StrParagraphName))
                        {
                            IDList.Add(para.StrParagraphName);
                            strMiss += para.StrParagraphName + "，";
                        }
                    }
                }
            }
            if (strMiss != "" && strMiss.IndexOf('，') > 0)
            {
                res = strMiss.Substring(0, strMiss.Length - 1) + "重复！";
            }
            return res;
        }

        /// <summary>
        /// Compares each paragraph with the copy stored when it was first created for this
        /// registration. The domain first narrows the document's paragraph ids to those that need
        /// the check. The stored XAML for those ids is then fetched, stripped of equation and image
        /// sources, and parsed back into a ParagraphExt. The two sides are compared by text plus
        /// the value m_intGetExistCount returns for the marker IsChecked="True". Mismatches become
        /// "&lt;paragraph&gt;与病历：&lt;case&gt;中数据不一致", joined by commas and ending in "！".
        /// </summary>
        private string m_blnCheckConsistent(string p_strRegsterID)//校验与病历中数据一致性
        {
            string res = "";
            string strMiss = "";
            List<ParagraphExt> paraelemlist = editor.Document.FindChildren<ParagraphExt>().ToList<ParagraphExt>();//通过筛选dispose为null
            if (paraelemlist != null && paraelemlist.Count > 0)
            {
                List<string> parIDList = new List<string>();
                foreach (ParagraphExt para in paraelemlist)
                {
                    if (!string.IsNullOrEmpty(para.m_strParagraphId))
                    {
                        parIDList.Add(para.m_strParagraphId);
                    }
                }
                if (parIDList != null && parIDList.Count > 0)
                {
                    DataTable dt = new DataTable();
                    m_objDomain.m_lngGetIsExistConsistent(parIDList, out dt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // parIDList is reused: it now holds only the ids returned in the first
                        // column of dt, not all document ids.
                        parIDList.Clear();
                        foreach (DataRow dr in dt.Rows)
                        {
                            parIDList.Add(dr[0].ToString());
                        }
                        if (parIDList != null && parIDList.Count > 0)
                        {
                            clsParagraphFirstCreateVO[] m_arrObjPara = null;
                            m_objDomain.m_lngGetPaXamlFirstCreate(p_strRegsterID, parIDList, out m_arrObjPara);
                            if (m_arrObjPara != null && m_arrObjPara.Length > 0)
                            {
                                // bln is the verdict for one stored paragraph. It becomes true
                                // only when some document paragraph with the same id matches, or
                                // when the stored XAML does not parse to a ParagraphExt. If no
                                // document paragraph has the id, it stays false and the paragraph
                                // is reported.
                                bool bln = false;

                                foreach (clsParagraphFirstCreateVO objPara in m_arrObjPara)
                                {
                                    if (!string.IsNullOrEmpty(objPara.m_strParagraphID))
                                    {
                                        foreach (ParagraphExt cp in paraelemlist)
                                        {
                                            if (cp.m_strParagraphId == objPara.m_strParagraphID)
                                            {
                                                #region 数据校验
                                                bln = false;
                                                // Starts as a string so that an empty stored XAML
                                                // fails the "as ParagraphExt" cast and is treated
                                                // like a missing copy.
                                                Object objObj = "";
                                                if (objPara != null && objPara.m_strParagraphXaml != null)
                                                {
                                                    if (!string.IsNullOrEmpty(objPara.m_strParagraphXaml))
                                                    {
                                                        // The patterns remove whole EquationEditor.Source,
                                                        // ctlImageEx.Source and Image.Source property
                                                        // elements, which carry embedded content unrelated
                                                        // to the text comparison. No RegexOptions.Singleline
                                                        // is given, so '.' stops at line breaks. Only
                                                        // elements whose content stays on one line are
                                                        // removed.
                                                        System.Text.RegularExpressions.Regex m_objRegex = new System.Text.RegularExpressions.Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                                                        objPara.m_strParagraphXaml = m_objRegex.Replace(objPara.m_strParagraphXaml, string.Empty);
                                                        m_objRegex = new System.Text.RegularExpressions.Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*Image\.Source[^>]*>(?:(?!<\/[^>]*Image\.Source[^>]*>).)+?<\/[^>]*Image\.Source>)");
                                                        objPara.m_strParagraphXaml = m_objRegex.Replace(objPara.m_strParagraphXaml, string.Empty);
                                                        // XamlReader.Parse throws on malformed XAML, and
                                                        // nothing here catches it, so the exception leaves
                                                        // the whole check.
                                                        objObj = XamlReader.Parse(objPara.m_strParagraphXaml);
                                                    }
                                                }
                                                ParagraphExt nvo = objObj as ParagraphExt;
                                                // No stored first-created paragraph: nothing to compare against.
                                                if (nvo == null) { bln = true; break; }
                                                //判断是否一致

                                                string str1 = "";
                                                string str2 = "";
                                                string strDoc = "";
                                                string strPara = "";
                                                // Signature of the document side: paragraph text
                                                // followed by the checkbox value. For example, the
                                                // text "无" with a value of 2 gives "无2". The stored
                                                // side is built the same way, so text and checkbox
                                                // state must both agree.
                                                str1 += cp.m_strText;
                                                strDoc += XamlWriter.Save(cp);
                                                str1 += m_intGetExistCount(strDoc, "IsChecked=\"True\"").ToString();

                                                str2 += nvo.m_strText;
                                                strPara += objPara.m_strParagraphXaml;
                                                str2 += m_intGetExistCount(strPara, "IsChecked=\"True\"").ToString();
                                                if (str1 == str2)
                                                {
                                                    bln = true;
                                                    break;
                                                }
                                                #endregion
                                            }
                                        }
                                        if (!bln)
                                        {
                                            // Only paragraphs that reach this point with a
                                            // non-empty id can be reported.
                                            strMiss += objPara.m_strParagraphName + "与病历：" + objPara.m_strCaseName + "中数据不一致，";
                                        }
                                    }
                                }
                                if (strMiss != "" && strMiss.IndexOf('，') > 0)
                                {
                                    // The trailing comma is replaced by "！" instead of "缺失！",
                                    // since the message text already describes the problem.
                                    res = strMiss.Substring(0, strMiss.Length - 1) + "！";
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Lists each related case that has not been written yet for this case and registration. A
        /// relation counts as unwritten when iCaseBCount is 0. Each one produces a line
        /// "关联病历：&lt;name&gt;未填写！" followed by Environment.NewLine. The result is "" when there are
        /// none or the domain returns null.
        /// </summary>
        private string m_blnCboolheckCaseRel(string p_strCaseID, string p_strRegsterID)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            clsCaseRelationVO[] m_ArrObjCaseRelation = null;
            m_objDomain.m_lngGetCaseRelationByCaseRID(p_strCaseID, p_strRegsterID, out m_ArrObjCaseRelation);
            if (m_ArrObjCaseRelation != null && m_ArrObjCaseRelation.Length > 0)
            {
                foreach (clsCaseRelationVO vo in m_ArrObjCaseRelation)
                {
                    if (vo.iCaseBCount == 0)
                    {
                        strBuilder.Append("关联病历：" + vo.m_strCaseBName + "未填写！").Append(Environment.NewLine);
                    }
                }
            }
            return strBuilder.ToString();
        }
        //数据引用按钮点击
        private void btnDataImport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //数据引用
            Emr.Editor.frmDataReference frm = new frmDataReference(m_strRegisterID);
            // The reference text is inserted only when the dialog returns true. The dialog is
            // closed only in that case.
            if ((bool)frm.ShowDialog())
            {
                InsertStringToEditor(frm.m_strReturn);
                frm.Close();
            }
        }
        //UserControl控件插入功能实现
        private void InsertStringToEditor(string str)
        {
            // Inserts plain text at the caret between two empty TextBlockForRun containers. The
            // text ends up in its own spot in the flow, with the caret placed after it.
            TextPointer ps = editor.TextBox.CaretPosition;
            if ((this.editor.TextBox.CaretPosition.Parent as RunExt) != null)
            {
                // If the caret sits inside a read-only RunExt, the insertion point is moved past
                // that run's text so the locked text is not split.
                if ((this.editor.TextBox.CaretPosition.Parent as RunExt).CheckReadOnly())
                {
                    // GetTextRunLength(Forward) counts the characters up to the next element
                    // boundary. For a caret 3 characters before the end of the run, the offset is
                    // 3, which lands on the run's end.
                    ps = this.editor.TextBox.CaretPosition.GetPositionAtOffset(this.editor.TextBox.CaretPosition.GetTextRunLength(LogicalDirection.Forward), LogicalDirection.Forward);
                }
            }

            // The InlineUIContainer(UIElement, TextPointer) constructor inserts the container at
            // that position. The caret then moves to its end so the text follows it.
            InlineUIContainer newIC = new InlineUIContainer(new TextBlockForRun(new Run()), ps);
            editor.TextBox.CaretPosition = newIC.ContentEnd;
            editor.TextBox.CaretPosition.InsertTextInRun(str);
            // The second empty container is placed after the inserted text. The variable is not
            // read again; the constructor alone adds it to the document.
            InlineUIContainer newIC2 = new InlineUIContainer(new TextBlockForRun(new Run("")), editor.TextBox.CaretPosition);
        }
        //段落插入功能实现
        private void InsertParagrahExtToEditor(ParagraphExt para)
        {
            List<SectionExt> secelemlist = editor.Document.FindChildren<SectionExt>().ToList();
            List<ParagraphExt> paraelemlist = editor.Document.FindChildren<ParagraphExt>().ToList<ParagraphExt>();

            // A document with no ParagraphExt receives nothing.
            if (paraelemlist.Count() == 0) return;
            List<ParagraphExt> iteratorParatem = paraelemlist.Where(p => p.StrParagraphID == para.StrParagraphID).ToList();
            // A deep copy is inserted so the dialog's paragraph object is never re-parented into
            // the editor.
            ParagraphExt newPara = (ParagraphExt)jalmeDor.EmrEditor.Elements.TreeHelper.DeepCopy(para);
            List<TextBlockExt> textblockelem;
            if (iteratorParatem.Count > 0)
            {
                // Every existing paragraph with the same ID is replaced: a copy is placed after
                // it, and then the old one is removed from its section.
                foreach (ParagraphExt pat in iteratorParatem)
                {
                    SectionExt cursec = pat.TryFindParent<SectionExt>();
                    if (cursec != null)
                    {
                        // A paragraph can have only one parent. Once the copy has been placed, its
                        // text blocks are switched to design mode and a fresh copy is made for the
                        // next same-id paragraph. Two existing matches therefore yield two
                        // inserted copies.
                        if (newPara.Parent != null)
                        {
                            foreach (TextBlockExt tbt in newPara.FindChildren<TextBlockExt>().ToList())
                                editor.SetTextBlockOnDesignMode(tbt);
                            newPara = (ParagraphExt)jalmeDor.EmrEditor.Elements.TreeHelper.DeepCopy(para);
                        }
                        // Passes BInsertAfter true so the copy lands right after the old
                        // paragraph, which is then removed. Inside a table cell, insertParagraph
                        // itself already removes the old paragraph.
                        insertParagraph(newPara, pat, cursec, true);
                        cursec.Blocks.Remove(pat);
                    }
                }
            }
            else
            {
                // No existing paragraph has this id, so the copy is placed before the caret's
                // paragraph. curpara may be null when the caret's parent is a run; insertParagraph
                // then looks the paragraph up from the caret.
                SectionExt cursec = editor.TextBox.CaretPosition.Parent.TryFindParent<SectionExt>();
                ParagraphExt curpara = editor.TextBox.CaretPosition.Parent as ParagraphExt;

                insertParagraph(newPara, curpara, cursec, false);
            }
            //给所有textblock控件绑定事件
            textblockelem = newPara.FindChildren<TextBlockExt>().ToList<TextBlockExt>();
            if (textblockelem.Count > 0)
            {
                foreach (TextBlockExt tbt in textblockelem)
                {
                    editor.SetTextBlockOnDesignMode(tbt);
                }
            }
        }
        /// <summary>
        /// Walks an XML tree recursively and replaces a ParagraphExt node with a serialized copy of
        /// Para. The node is replaced only when its m_strParagraphId contains "000000" and equals
        /// Para's id. A ParagraphExt node is never descended into, so nested paragraphs are not
        /// visited. The imported node takes the old node's place in docxml. bln is never set, and
        /// the recursion returns true only if a child call does, so the method returns false in
        /// every case.
        /// </summary>
        private bool blnSynchronizedInfo(XmlDocument docxml, XmlNodeList p_lstNode, ParagraphExt Para)
        {
            bool bln = false;
            string strSql = string.Empty;

            foreach (XmlNode xnf in p_lstNode)
            {
                if (xnf.Name.Contains("ParagraphExt"))
                {
                    // An element whose name matches but has no m_strParagraphId attribute makes
                    // the indexer return null, and reading Value then throws.
                    if (string.IsNullOrEmpty(xnf.Attributes["m_strParagraphId"].Value))
                    {
                        continue;
                    }
                    if (!xnf.Attributes["m_strParagraphId"].Value.Contains("000000"))
                    {
                        continue;
                    }
                    if (xnf.Attributes["m_strParagraphId"].Value == Para.m_strParagraphId)
                    {
                        XmlDocument XmlDomSub = new XmlDocument();
                        XmlDomSub.LoadXml(XamlWriter.Save(Para));
                        XmlNode xn1 = XmlDomSub.DocumentElement;

                        // ImportNode is needed because XmlDomSub is a different document. The deep
                        // import copies the whole paragraph subtree.
                        xnf.ParentNode.ReplaceChild(docxml.ImportNode(xn1, true), xnf);
                    }
                    continue;
                }
                if (blnSynchronizedInfo(docxml, xnf.ChildNodes, Para)) return true;
            }
            return bln;
        }
        /// <summary>
        /// Places prpParagraph according to where the caret is, then moves the caret to the end of
        /// the new paragraph. If currentParaExt is inside a table cell and the caret is not
        /// directly in the cell, the paragraph replaces currentParaExt (after-mode) or is appended
        /// to the cell. A caret directly in a cell or a row appends to the cell or to the row's
        /// section. Otherwise it is inserted before or after the reference paragraph in the
        /// enclosing cell, section or document. If no branch inserts, the caret stays where it was.
        /// </summary>
        void insertParagraph(ParagraphExt prpParagraph, ParagraphExt currentParaExt, SectionExt currentSection, Boolean BInsertAfter)
        {
            TextPointer ps, psTemp;
            ps = editor.TextBox.CaretPosition;
            psTemp = ps;
            TableCellEx cellInfo = null;
            if (currentParaExt == null)
            {
                // A missing reference paragraph is looked up from the caret, so callers may pass
                // null.
                currentParaExt = ps.Parent.TryFindParent<ParagraphExt>();
            }
            if (ps.Parent != null)
            {
                cellInfo = currentParaExt.TryFindParent<TableCellEx>();
            }
            if (cellInfo != null && !(ps.Parent is TableCellEx))
            {
                if (BInsertAfter)
                {
                    // Prevents inserting a paragraph that the cell already contains, which would
                    // fail because an element can have only one parent.
                    if (!cellInfo.Blocks.Contains(prpParagraph))
                    {
                        cellInfo.Blocks.InsertAfter(currentParaExt, prpParagraph);
                        // In this branch the replacement happens here: the old paragraph is
                        // removed right after its copy is inserted.
                        cellInfo.Blocks.Remove(currentParaExt);
                    }
                }
                else
                    cellInfo.Blocks.Add(prpParagraph);
                psTemp = prpParagraph.ContentEnd;
            }
            else if (ps.Parent is TableCellEx)
            {
                TableCellEx tceinfo = ps.Parent as TableCellEx;
                if (tceinfo != null)
                {
                    tceinfo.Blocks.Add(prpParagraph);
                    psTemp = prpParagraph.ContentEnd;
                }
            }
            else if (ps.Parent is TableRowEx)
            {
                TableRowEx tre = ps.Parent as TableRowEx;
                SectionExt seinfo = tre.TryFindParent<SectionExt>();
                if (seinfo != null)
                {
                    if (prpParagraph != null)
                    {
                        // A caret between rows cannot hold a paragraph, so it goes to the end of
                        // the section that owns the table.
                        seinfo.Blocks.Add(prpParagraph);
                        psTemp = prpParagraph.ContentEnd;
                    }
                }
            }
            else
            {
                TableCellEx tcinfo = ps.Parent.TryFindParent<TableCellEx>();
                Paragraph pinfo = ps.Parent.TryFindParent<Paragraph>();
                // The caret lies deeper inside a cell. currentParaExt is used as the anchor when
                // present, otherwise the caret's plain Paragraph; with neither, the paragraph is
                // appended to the cell.
                if (tcinfo != null)
                {
                    if (currentParaExt != null)
                    {
                        if (BInsertAfter)
                            tcinfo.Blocks.InsertAfter(currentParaExt, prpParagraph);
                        else
                            tcinfo.Blocks.InsertBefore(currentParaExt, prpParagraph);
                    }
                    else if (pinfo != null)
                    {
                        if (BInsertAfter)
                            tcinfo.Blocks.InsertAfter(pinfo, prpParagraph);
                        else
                            tcinfo.Blocks.InsertBefore(pinfo, prpParagraph);
                    }
                    else
                        tcinfo.Blocks.Add(prpParagraph);
                    psTemp = prpParagraph.ContentEnd;
                }
                else
                {
                    // Outside tables, the reference paragraph is set to the Encapsulation type
                    // before the new paragraph is placed next to it.
                    if (currentParaExt != null)
                        currentParaExt.IntParagrahType = ParagraphExtEnum.Encapsulation;
                    if (currentSection != null)
                    {
                        if (currentParaExt != null)
                        {
                            if (BInsertAfter)
                                currentSection.Blocks.InsertAfter(currentParaExt, prpParagraph);
                            else
                                currentSection.Blocks.InsertBefore(currentParaExt, prpParagraph);
                        }
                        else if (pinfo != null)
                        {
                            if (BInsertAfter)
                                currentSection.Blocks.InsertAfter(pinfo, prpParagraph);
                            else
                                currentSection.Blocks.InsertBefore(pinfo, prpParagraph);
                        }
                        else
                            currentSection.Blocks.Add(prpParagraph);
                        psTemp = prpParagraph.ContentEnd;
                    }
                    else
                    {
                        // With no section, the paragraph goes straight into the document's
                        // top-level blocks.
                        if (currentParaExt != null)
                        {
                            if (BInsertAfter)
                                editor.Document.Blocks.InsertAfter(currentParaExt, prpParagraph);
                            else
                                editor.Document.Blocks.InsertBefore(currentParaExt, prpParagraph);
                        }
                        else if (pinfo != null)
                        {
                            if (BInsertAfter)
                                editor.Document.Blocks.InsertAfter(pinfo, prpParagraph);
                            else
                                editor.Document.Blocks.InsertBefore(pinfo, prpParagraph);
                        }
                        else
                            editor.Document.Blocks.Add(prpParagraph);
                        psTemp = prpParagraph.ContentEnd;
                    }
                }
            }
            editor.TextBox.CaretPosition = psTemp;
        }
        /// <summary>
        /// Shows the special-character dialog and inserts the chosen text at the caret. editor is
        /// reassigned from the argument first, because InsertStringToEditor works on that field. An
        /// argument that is not an Editor leaves the field null.
        /// </summary>
        public void OpenThis(BaseEditor editor)
        {

            frmSpecialCharacter frm = new frmSpecialCharacter();
            frm.TShow();
            this.editor = editor as jalmeDor.EmrEditor.Controls.Editor;
            if ((bool)frm.ShowDialog())
            {
                if (frm.strReturn != null)
                {
                    InsertStringToEditor(frm.strReturn);
                }
                frm.Close();
            }
        }

        /// <summary>
        /// F5 opens the special-character helper for this editor. The key event is not marked
        /// handled, so other handlers still receive it.
        /// </summary>
        private void editor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F5)
            {
                OpenWriteHelperCommand owhc = new OpenWriteHelperCommand();
                owhc.OpenSpecialCharacter(editor);
            }
        }
        //引入院前既往史按钮点击事件
        private void btnYRJWS_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //数据引用
            Emr.Editor.frmImportHistory frm = new frmImportHistory(m_strRegisterID);
            // The returned paragraphs are inserted in list order. Each one replaces any document
            // paragraph with the same id, or is inserted at the caret.
            if ((bool)frm.ShowDialog())
            {
                List<ParagraphExt> lstTemp = frm.lstReturnParas;
                foreach (ParagraphExt pvo in lstTemp)
                {
                    InsertParagrahExtToEditor(pvo);
                }

                frm.Close();
            }
        }
        /// <summary>
        /// Releases the case lock when the control unloads outside a FrmClinicalCareWpf. The lock
        /// is released only if the first lockDoctor row's EMPID_CHR is the logged-in employee; the
        /// 0 passed to m_updateLockCase is the value sent for that release. A result below 1, or an
        /// empty lockDoctor table, shows "解锁失败".
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.TryFindParent<FrmClinicalCareWpf>() == null)
            {
                if (lockDoctor != null && lockDoctor.Rows.Count > 0 && clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == lockDoctor.Rows[0]["EMPID_CHR"].ToString())
                {
                    long intM = m_objDomain.m_updateLockCase(m_strRegisterID, m_strCaseSeqID, 0, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    if (intM < 1)
                    {
                        MessageBox.Show("解锁失败");
                    }
                }
                if (lockDoctor != null && lockDoctor.Rows.Count <= 0)
                {
                    MessageBox.Show("解锁失败");
                }
            }
        }
        /// <summary>
        /// Repeats the unlock from the finalizer, which runs on the GC finalizer thread at an
        /// unspecified time. It does not check whether Unloaded has already released the lock.
        /// </summary>
        ~frmEditCase()
        {
            //解除锁定
            if (lockDoctor != null && lockDoctor.Rows.Count > 0 && clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == lockDoctor.Rows[0]["EMPID_CHR"].ToString())
            {
                long intM = m_objDomain.m_updateLockCase(m_strRegisterID, m_strCaseSeqID, 0, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                if (intM < 1)
                {
                    MessageBox.Show("解锁失败");
                }
            }
            if (lockDoctor != null)
            {
                if (lockDoctor.Rows.Count <= 0)
                {
                    MessageBox.Show("解锁失败");
                }
            }
        }

        #region

        /// <summary>
        /// Answers the editor's request for paragraph templates. It loads the templates from a new
        /// domain object, wraps each in a clsParagraphTemplateModule and returns them as an object
        /// array. The out value stays null when the domain returns no array.
        /// </summary>
        private void editor_m_evtGetParTempData(string p_strParid, out object[] objParaTemplateArr)
        {
            objParaTemplateArr = null;
            var objDomain = new Emr.ParpTemplate.Gui.clsParagraphTemplateDomain();
            Emr.ParpTemplateVO.clsParagraphTemplateVO[] objPTArr;
            objDomain.m_lngGetParagraphTemplate(out objPTArr);
            if (objPTArr != null)
            {
                var objPTemlt = new System.Collections.ObjectModel.ObservableCollection<Emr.ParpTemplate.Gui.clsParagraphTemplateModule>();
                Emr.ParpTemplate.Gui.clsParagraphTemplateModule objPartempmodule = null;
                foreach (var PTvo in objPTArr)
                {
                    objPartempmodule = new Emr.ParpTemplate.Gui.clsParagraphTemplateModule(PTvo);
                    objPTemlt.Add(objPartempmodule);
                }
                objParaTemplateArr = objPTemlt.ToArray();
            }
        }


        #endregion
        //刷新
        private void BtnFresh_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string rid = m_strRegisterID;
            // Reloads the patient display for the current registration id using the same method
            // and arguments as this refresh always passes.
            m_mthDisplayPatientInfo(rid, "6", null, true,false);
        }
    }
}
