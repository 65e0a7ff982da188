/*
 * Turns form layout XML into WinForms controls on a container and back, and moves record values
 * between those controls and XML. The build methods read each element that has a TYPE attribute,
 * create a control through clsGenerateControlFactory, let it configure itself from the reader, and
 * add it to the container. The save methods write each control as an element named after it, in
 * GB2312, and drop the first 39 bytes of the output. Record values pass through an IControlOpr
 * chosen by the control's full type name, which reads, writes or clears one control. Two
 * assessment forms also keep scoring state on the instance: constitution totals with their
 * registered boxes, and a checkbox list whose ticked scores are summed into a self-care result.
 * The sync-field methods convert between field descriptions and a small FieldDetails XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 这个类从xml 中获得配置控件的信息，再配置控件使界面显示出来，用于定制系统中的配置与显示.
    /// 其它方法还实现了界面的内容序列化一个xml字串,或者从xml 中反序列化出内容配置控件.
    /// </summary>
    public partial class clsConfigXmlTool
    {
        /// <summary>
        /// Index of each constitution type into the totals, score box and result box arrays; all
        /// three arrays must use this same order. 平和质 must stay the highest index, because the
        /// judgement counts the other types before it reaches 平和质. TiFenvelio_MAXNUM sizes the arrays.
        /// </summary>
        private const int TiFenvelio_QiXu = 0;
        private const int TiFenvelio_YangXu = 1;
        private const int TiFenvelio_YingXu = 2;
        private const int TiFenvelio_TanShi = 3;
        private const int TiFenvelio_ShiRe = 4;
        private const int TiFenvelio_XueYu = 5;
        private const int TiFenvelio_QiYu = 6;
        private const int TiFenvelio_TeBin = 7;
        private const int TiFenvelio_PingHe = 8;
        /// <summary>
        /// There are nine slots, 0 to 8, and the registration methods ignore any position outside
        /// that range; a 1-based name part of 9 maps to TiFenvelio_PingHe.
        /// </summary>
        private const int TiFenvelio_MAXNUM = 9;

        /// <summary>
        /// m_mthConfigXmlToGUIforOld sets this to the last control built whose name contains
        /// ctlRichtxtResult, and ctl_cbk_selcetedChanged writes the self-care score into it.
        /// </summary>
        private System.Windows.Forms.Control crlTxt;//为了获得在中老年照护评估表中的中心控件.
        /// <summary>
        /// Stays null when the parameterless constructor is used; m_mthConfigXmlToGUINew reads the
        /// form's collections through it.
        /// </summary>
        private frmCustomFormBaseNew m_objForm = null;
        #region 成员变量，用于同步几个体质判断的值
        //用于同步体质判断选项框的成员变量.
        //体质判断同步时的分总分数.
        //分别代表  气虚质 阳虚质 阴虚质 痰湿质 湿热质 血瘀质 气郁质 特禀质 平和质
        //计分数组 与 控件数组 要注意统一.
        int[] m_intTotalSocreArr = new int[TiFenvelio_MAXNUM];
        //对应各行的分数控件数组.
        ctlRichTextBox[] m_ctlRichBoxScore = new ctlRichTextBox[TiFenvelio_MAXNUM];
        //对应体质选择的控中控件，是或不是
        ctlCheckBox[,] m_ctlCheckBoxTiFenvelioPingPan = new ctlCheckBox[TiFenvelio_MAXNUM, 2];

        #endregion
        /// <summary>
        /// 计数
        /// </summary>
        private int m_intCount = 0;

        /// <summary>
        /// Leaves m_objForm null, so an instance made this way cannot run m_mthConfigXmlToGUINew.
        /// </summary>
        public clsConfigXmlTool()
        {

        }
        /// <summary>
        /// Keeps the form whose DicControl, LstButton and LstListView m_mthConfigXmlToGUINew fills
        /// as it adds controls.
        /// </summary>
        public clsConfigXmlTool(frmCustomFormBaseNew objForm)
        {
            m_objForm = objForm;
        }
        /// <summary>
        /// 根据是否符合富文本
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_intRowIndex"></param>
        /// <returns></returns>
        private bool m_blnSplitRichEditBoxName(string p_strName, ref int p_intRowIndex)
        {
            // The reset comes first, so every false return leaves -1 and no row is left over from
            // an earlier parse.
            p_intRowIndex = -1;
            // IndexOf > 0 needs an underscore after the first character; names without one are
            // rejected before any substring is taken.
            if (p_strName.IndexOf('_') > 0)
            {
                if (p_strName.Substring(0, "ctlRichTextBox__".Length) == "ctlRichTextBox__")
                {
                    string strArr =
                        p_strName.Substring("ctlRichTextBox__".Length);
                    try
                    {
                        // The number after the prefix is 1-based in the XML and becomes a 0-based
                        // array index: ctlRichTextBox__3 gives 2, which is TiFenvelio_YingXu. A
                        // suffix that is not a number ends in the catch.
                        p_intRowIndex = Int32.Parse(strArr) - 1;
                        return true;
                    }
                    catch
                    {
                        p_intRowIndex = -1;
                        return false;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 判断一 CheckBoxName 是否可能为体质判断的 复选框.
        /// </summary>
        /// <param name="p_strName">CheckBox的属性Name</param>
        /// <param name="p_intRowIndex">名称中间的数字</param>
        /// <param name="p_intRowSocre">普通状况下，这个控件应该获得积分.</param>
        /// <returns>是或不是.</returns>
        private bool m_blnSplitTiFenvelioBianShiCheckBox(string p_strName, ref int p_intRowIndex, ref int p_intRowSocre)
        {
            // Both outputs are reset first, so every false return hands -1 back for row and
            // column.
            p_intRowIndex = p_intRowSocre = -1;
            if (p_strName.IndexOf('_') > 0)
            {
                //命令规范:ctlCheckBox11_2_1.
                if (p_strName.Substring(0, "ctlCheckBox".Length) == "ctlCheckBox")
                {
                    // For ctlCheckBox11_2_1 the rest is 11_2_1, split into 11, 2 and 1; the first
                    // part is never read.
                    string strArr = p_strName.Substring("ctlCheckBox".Length);
                    string[] tmpArr = strArr.Split(new char[] { '_' });
                    // Exactly three parts are needed, so two-part answer names such as
                    // ctlCheckBox11_2 fail here, and that is how the loader tells the two kinds
                    // apart.
                    if (tmpArr.Length == 3)
                    {
                        try
                        {
                            // The second part becomes the type index and the third the column,
                            // both made 0-based: 11_2_1 gives type 1, TiFenvelio_YangXu, and
                            // column 0, the first of its two result boxes.
                            p_intRowIndex = Int32.Parse(tmpArr[1]) - 1;
                            p_intRowSocre = Int32.Parse(tmpArr[2]) - 1;
                            return true;
                        }
                        catch
                        {
                            p_intRowIndex = p_intRowSocre = -1;
                            return false;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// CheckBoxName
        /// </summary>
        /// <param name="p_strName">名称</param>
        /// <param name="p_intRowIndex">行数</param>
        /// <param name="p_intRowSocre">行中的分数</param>
        /// <returns>是或不是</returns>
        private bool m_blnSplitCheckName(string p_strName, ref int p_intRowIndex, ref int p_intRowSocre)
        {
            // Reset first so a name that fails any check below returns -1 for both row and score.
            p_intRowIndex = p_intRowSocre = -1;
            if (p_strName.IndexOf('_') > 0)
            {
                //命令规范:ctlCheckBox11_2.
                if (p_strName.Substring(0, "ctlCheckBox".Length) == "ctlCheckBox")
                {
                    string strArr = p_strName.Substring("ctlCheckBox".Length);
                    string[] tmpArr = strArr.Split(new char[] { '_' });
                    // Exactly two parts are needed, so a three-part result name is refused here
                    // and the caller then tries it as a result box.
                    if (tmpArr.Length == 2)
                    {
                        try
                        {
                            // Unlike the three-part parser, both numbers stay as written:
                            // ctlCheckBox11_2 gives row 11 and score 2, matching the 1-based row
                            // numbers m_mthCalcSocre switches on.
                            p_intRowIndex = Int32.Parse(tmpArr[0]);
                            p_intRowSocre = Int32.Parse(tmpArr[1]);
                            return true;
                        }
                        catch (System.Exception)
                        {
                            p_intRowIndex = p_intRowSocre = -1;
                            return false;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// No method here resets m_intTotalSocreArr or the registered boxes, so loading a second
        /// form through the same instance adds to the first form's totals.
        /// </summary>
        public void m_mthConfigXmlToGUI_CheckOldpeopleRecordsNew(string p_strXml, Control p_ctlContainer)
        {
            // Builds the care-assessment and constitution form from the layout XML and wires up
            // scoring. ctlCheckBox{row}_{score} boxes are answers, ctlCheckBox{a}_{type}_{column}
            // boxes are constitution results, and ctlRichTextBox__{type} boxes show the totals.
            // type is 1-based in the order of the TiFenvelio constants.
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            // The XML is read as a fragment with GB2312 as the context encoding, so it may hold
            // several top-level control elements without a shared root.
            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            int intCurRow = -1;		//当前中老年照护评估表中的总计分数的行数
            int intCurSocre = -1;	//当前的分值
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // An element without TYPE, such as a wrapping root, creates no
                            // control; continue moves on to the next read.
                            if (reader.GetAttribute("TYPE") == null)
                                continue;
                            // A new factory is made for each element and turns the TYPE text into
                            // an infPublicFuntion; ConfigMe gets the reader while it still sits on
                            // this element, so it can read the element's attributes.
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            Control ctl = itIPF as Control;
                            // ctlRichTextBox_DS boxes get the ID and last name held in
                            // clsGlobalValueTool.m_ObjGlobalEmployee when they are built.
                            if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS dsTempt = ctl as ctlRichTextBox_DS;
                                dsTempt.m_StrUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                dsTempt.m_StrUserName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                            }
                            // Event wiring depends on the form that hosts the container:
                            // frmUserDefinedEditor and frmCustomFormDesign each get
                            // m_mthAddCtlEvent, and any other form gets none.
                            Form container = p_ctlContainer.FindForm();
                            if (container is frmUserDefinedEditor)
                            {
                                (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                            }
                            else if (container is frmCustomFormDesign)
                            {
                                (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                            }
                            if (ctl is ctlCheckBox)
                            {
                                ctlCheckBox ctlC = ctl as ctlCheckBox;
                                // The answer parser runs first; a three-part result name fails it
                                // and falls through to the else-if, so each checkbox is registered
                                // as at most one kind.
                                if (m_blnSplitCheckName(ctlC.Name.Trim(), ref intCurRow, ref intCurSocre))
                                {
                                    // Boxes that arrive ticked from ConfigMe are counted here with
                                    // +1, before the handler is attached, so the handler only
                                    // reacts to later changes. If a score box comes later in the
                                    // XML, its text stays unset until the next calculation, though
                                    // its total is already kept.
                                    if (ctlC.Checked)
                                    {
                                        m_mthCalcSocre(intCurRow, intCurSocre, 1);
                                    }
                                    //增加同步事件.
                                    ctlC.CheckedChanged += new EventHandler(ctlCheckBoxT_CheckedChanged);
                                }
                                //如果是体质判断，则作为体质判断的同步项
                                else if (m_blnSplitTiFenvelioBianShiCheckBox(ctlC.Name.Trim(), ref intCurRow, ref intCurSocre))
                                {
                                    // Result boxes get no CheckedChanged handler; only
                                    // m_mthShowTizhiPanDuan ticks or clears them.
                                    m_mthAddToTiFenvelioCheckBox(ctlC, intCurRow, intCurSocre);
                                }
                                p_ctlContainer.Controls.Add(ctlC);
                                // Every checkbox of either kind joins this list, and
                                // ctlCheckBoxT_CheckedChanged searches it by name to untick the
                                // other options of a row.
                                ObjctlFor_m_mthConfigXmlToGUIforRecordsNew.Add(ctlC);
                                clsAddControls.m_mthCacheCtlName(ctlC.Name);
                            }
                            else if (ctl is ctlRichTextBox)
                            {
                                ctlRichTextBox ctrlR = ctl as ctlRichTextBox;
                                // Only names like ctlRichTextBox__3 become score boxes; other rich
                                // boxes are added as plain controls.
                                if (m_blnSplitRichEditBoxName(ctrlR.Name.Trim(), ref intCurRow))
                                {
                                    //增加文本同步项
                                    m_mthAddToScoreText(ctrlR, intCurRow);
                                }
                                p_ctlContainer.Controls.Add(ctrlR);
                                clsAddControls.m_mthCacheCtlName(ctrlR.Name);
                            }
                            else if (ctl is ctlLabel)
                            {
                                ctlLabel ctlLbl = ctl as ctlLabel;
                                // Every label gets the click handler, which opens a document only
                                // when the label text is one of the nine type names.
                                ctlLbl.Click += new EventHandler(ctlLableT_Click);
                                p_ctlContainer.Controls.Add(ctlLbl);
                                clsAddControls.m_mthCacheCtlName(ctlLbl.Name);
                            }
                            else
                            {
                                p_ctlContainer.Controls.Add(ctl);
                                clsAddControls.m_mthCacheCtlName(ctl.Name);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        private void m_mthAddToTiFenvelioCheckBox(ctlCheckBox p_ctlCheckBox, int p_intPostionX, int p_intPostionY)
        {
            // Positions out of range, including the -1 of a failed parse, are ignored, so a
            // misnumbered result box is never ticked. A later box with the same position replaces
            // the earlier one.
            if (p_intPostionX >= 0 && p_intPostionX < TiFenvelio_MAXNUM
                && p_intPostionY >= 0 && p_intPostionY < 2)
            {
                m_ctlCheckBoxTiFenvelioPingPan[p_intPostionX, p_intPostionY] = p_ctlCheckBox;

            }
        }
        /// <summary>
        /// 添加到分数同步列表
        /// </summary>
        /// <param name="p_ctlRichBox"></param>
        /// <param name="p_intIndexPostion"></param>
        private void m_mthAddToScoreText(ctlRichTextBox p_ctlRichBox, int p_intIndexPostion)
        {
            // An index out of range or a null box is ignored; a later box with the same index
            // replaces the earlier one.
            if (p_intIndexPostion >= 0 && p_intIndexPostion < TiFenvelio_MAXNUM)
            {
                if (p_ctlRichBox != null)
                    m_ctlRichBoxScore[p_intIndexPostion] = p_ctlRichBox;
            }
        }
        /// <summary>
        /// 同步计算一次体质判断
        /// </summary>
        private void m_mthShowTizhiPanDuan()
        {
            // intCount1 counts the other types whose total is 8 or less, and intCount2 those at 10
            // or less. Both are complete only when the loop reaches 平和质, which comes last.
            int i = 0;
            int intTempt = 0;
            int intCount1 = 0;
            int intCount2 = 0;
            // All nine indexes are visited in constant order, and a type is judged only when both
            // of its result boxes are registered.
            for (; i <= TiFenvelio_PingHe; i++)
            {
                if (m_ctlCheckBoxTiFenvelioPingPan[i, 0] != null && m_ctlCheckBoxTiFenvelioPingPan[i, 1] != null)
                {
                    try
                    {
                        // The total is read back from the score box text, not from
                        // m_intTotalSocreArr. A missing score box or text that does not parse
                        // throws here, so that type is skipped and its boxes keep their earlier
                        // state.
                        intTempt = Int32.Parse(m_ctlRichBoxScore[i].Text);
                        // Both boxes are cleared before either is ticked, so each type ends with
                        // at most one box ticked.
                        m_ctlCheckBoxTiFenvelioPingPan[i, 0].Checked = false;
                        m_ctlCheckBoxTiFenvelioPingPan[i, 1].Checked = false;
                        // 平和质 needs a total of 17 or more. The first box also needs all eight
                        // other types at 8 or less, and the second needs all eight at 10 or less.
                        // Example: 平和 at 18, one type at 9 and the rest at 8 or less give
                        // intCount1 7 and intCount2 8, so the second box is ticked.
                        if (i == TiFenvelio_PingHe)
                        {
                            if (intTempt >= 17 && intCount1 == 8)
                            {
                                m_ctlCheckBoxTiFenvelioPingPan[i, 0].Checked = true;
                            }
                            else if (intTempt >= 17 && intCount2 == 8)
                            {
                                m_ctlCheckBoxTiFenvelioPingPan[i, 1].Checked = true;
                            }
                        }
                        else
                        {
                            // For the other types, 11 or more ticks the first box, 9 or 10 ticks
                            // the second, and 8 or less ticks neither. A total of 10 ticks the
                            // second box and counts only toward intCount2.
                            if (intTempt >= 11)
                                m_ctlCheckBoxTiFenvelioPingPan[i, 0].Checked = true;
                            else if (intTempt >= 9)
                                m_ctlCheckBoxTiFenvelioPingPan[i, 1].Checked = true;
                            // A type skipped by the catch counts toward neither counter, so one
                            // unreadable score box keeps both 平和质 boxes clear.
                            if (intTempt <= 8)
                                intCount1++;
                            if (intTempt <= 10)
                                intCount2++;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Adds m_intQuanFenvelio × score to the constitution total or totals for questionnaire row
        /// m_intCurRow, then copies each total into its score box when one is registered. Ticking
        /// passes +1 and unticking passes -1, so a total always equals the sum of the ticked scores
        /// of its rows. Rows 2, 4, 5 and 13 also feed 平和质, with the reversed score 6 - score.
        /// Example: ticking row 2, option 4 adds 4 to 气虚 and 6 - 4 = 2 to 平和质. A row of 0 or less
        /// changes nothing; an unparsed name gives -1. A row not listed below changes no total but
        /// still reruns the judgement.
        /// </summary>
        private void m_mthCalcSocre(int m_intCurRow, int m_intCurSocre, int m_intQuanFenvelio)
        {
            if (m_intCurRow <= 0)
                return;
            // Rows 2 and 4 both feed 气虚 and 平和质. Unticking row 4, option 5 passes -1 and so
            // subtracts 5 from 气虚 and 1 from 平和质.
            if (m_intCurRow == 2 || m_intCurRow == 4)
            {
                // 气虚
                m_intTotalSocreArr[TiFenvelio_QiXu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 平和质
                m_intTotalSocreArr[TiFenvelio_PingHe]
                    += m_intQuanFenvelio * (6 - m_intCurSocre);
                // Box text is refreshed only where a box is registered; m_mthShowTizhiPanDuan
                // later reads the totals back from these texts.
                if (m_ctlRichBoxScore[TiFenvelio_QiXu] != null)
                    m_ctlRichBoxScore[TiFenvelio_QiXu].Text
                        = m_intTotalSocreArr[TiFenvelio_QiXu].ToString();
                if (m_ctlRichBoxScore[TiFenvelio_PingHe] != null)
                    m_ctlRichBoxScore[TiFenvelio_PingHe].Text
                        = m_intTotalSocreArr[TiFenvelio_PingHe].ToString();
            }
            else if (m_intCurRow == 5)
            {
                // 气郁
                m_intTotalSocreArr[TiFenvelio_QiYu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 平和质
                m_intTotalSocreArr[TiFenvelio_PingHe]
                    += m_intQuanFenvelio * (6 - m_intCurSocre);
                // Row 5 is the one 气郁 row that also feeds 平和质 reversed; rows 6 to 8 below feed 气郁
                // alone.
                if (m_ctlRichBoxScore[TiFenvelio_QiYu] != null)
                    m_ctlRichBoxScore[TiFenvelio_QiYu].Text
                        = m_intTotalSocreArr[TiFenvelio_QiYu].ToString();
                if (m_ctlRichBoxScore[TiFenvelio_PingHe] != null)
                    m_ctlRichBoxScore[TiFenvelio_PingHe].Text
                        = m_intTotalSocreArr[TiFenvelio_PingHe].ToString();
            }
            else if (m_intCurRow == 13)
            {
                // 阳虚
                m_intTotalSocreArr[TiFenvelio_YangXu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 平和质
                m_intTotalSocreArr[TiFenvelio_PingHe]
                    += m_intQuanFenvelio * (6 - m_intCurSocre);
                // Row 13 feeds 阳虚 and, reversed, 平和质: option 1 adds 1 to 阳虚 and 5 to 平和质.
                if (m_ctlRichBoxScore[TiFenvelio_YangXu] != null)
                    m_ctlRichBoxScore[TiFenvelio_YangXu].Text
                        = m_intTotalSocreArr[TiFenvelio_YangXu].ToString();
                if (m_ctlRichBoxScore[TiFenvelio_PingHe] != null)
                    m_ctlRichBoxScore[TiFenvelio_PingHe].Text
                        = m_intTotalSocreArr[TiFenvelio_PingHe].ToString();
            }
            else if (m_intCurRow == 3 || m_intCurRow == 14)
            {
                // 气虚
                m_intTotalSocreArr[TiFenvelio_QiXu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // Rows 3 and 14 add only to 气虚; with rows 2 and 4 that gives 气虚 four rows, each
                // adding its option number.
                if (m_ctlRichBoxScore[TiFenvelio_QiXu] != null)
                    m_ctlRichBoxScore[TiFenvelio_QiXu].Text
                        = m_intTotalSocreArr[TiFenvelio_QiXu].ToString();
            }
            else if (m_intCurRow == 11 || m_intCurRow == 12
                || m_intCurRow == 29)
            {
                // 阳虚
                m_intTotalSocreArr[TiFenvelio_YangXu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 阳虚 takes rows 11, 12 and 29 here plus row 13 above, four rows in all.
                if (m_ctlRichBoxScore[TiFenvelio_YangXu] != null)
                    m_ctlRichBoxScore[TiFenvelio_YangXu].Text
                        = m_intTotalSocreArr[TiFenvelio_YangXu].ToString();
            }
            else if (m_intCurRow == 10 || m_intCurRow == 21
                || m_intCurRow == 26 || m_intCurRow == 31)
            {
                // 阴虚
                m_intTotalSocreArr[TiFenvelio_YingXu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 阴虚 takes rows 10, 21, 26 and 31. Four rows answered with 3 each give 12, which
                // the judgement treats as 11 or more.
                if (m_ctlRichBoxScore[TiFenvelio_YingXu] != null)
                    m_ctlRichBoxScore[TiFenvelio_YingXu].Text
                        = m_intTotalSocreArr[TiFenvelio_YingXu].ToString();
            }
            else if (m_intCurRow == 9 || m_intCurRow == 16
                || m_intCurRow == 28 || m_intCurRow == 32)
            {
                // 痰湿
                m_intTotalSocreArr[TiFenvelio_TanShi]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 痰湿 takes rows 9, 16, 28 and 32 and shares no row with 平和质.
                if (m_ctlRichBoxScore[TiFenvelio_TanShi] != null)
                    m_ctlRichBoxScore[TiFenvelio_TanShi].Text
                        = m_intTotalSocreArr[TiFenvelio_TanShi].ToString();
            }
            else if (m_intCurRow == 23 || m_intCurRow == 25
                || m_intCurRow == 27 || m_intCurRow == 30)
            {
                // 湿热质
                m_intTotalSocreArr[TiFenvelio_ShiRe]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 湿热 takes rows 23, 25, 27 and 30.
                if (m_ctlRichBoxScore[TiFenvelio_ShiRe] != null)
                    m_ctlRichBoxScore[TiFenvelio_ShiRe].Text
                        = m_intTotalSocreArr[TiFenvelio_ShiRe].ToString();
            }
            else if (m_intCurRow == 19 || m_intCurRow == 22
                || m_intCurRow == 24 || m_intCurRow == 33)
            {
                // 血瘀
                m_intTotalSocreArr[TiFenvelio_XueYu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 血瘀 takes rows 19, 22, 24 and 33.
                if (m_ctlRichBoxScore[TiFenvelio_XueYu] != null)
                    m_ctlRichBoxScore[TiFenvelio_XueYu].Text
                        = m_intTotalSocreArr[TiFenvelio_XueYu].ToString();
            }
            else if (m_intCurRow == 6 || m_intCurRow == 7
                || m_intCurRow == 8)
            {
                // 气郁
                m_intTotalSocreArr[TiFenvelio_QiYu]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 气郁 takes rows 6, 7 and 8 here plus row 5 above.
                if (m_ctlRichBoxScore[TiFenvelio_QiYu] != null)
                    m_ctlRichBoxScore[TiFenvelio_QiYu].Text
                        = m_intTotalSocreArr[TiFenvelio_QiYu].ToString();
            }
            else if (m_intCurRow == 15 || m_intCurRow == 17
                || m_intCurRow == 18 || m_intCurRow == 20)
            {
                // 特禀
                m_intTotalSocreArr[TiFenvelio_TeBin]
                    += m_intQuanFenvelio * m_intCurSocre;
                // 特禀 takes rows 15, 17, 18 and 20.
                if (m_ctlRichBoxScore[TiFenvelio_TeBin] != null)
                    m_ctlRichBoxScore[TiFenvelio_TeBin].Text
                        = m_intTotalSocreArr[TiFenvelio_TeBin].ToString();
            }
            else if (m_intCurRow == 1)
            {
                // 平和质
                m_intTotalSocreArr[TiFenvelio_PingHe]
                    += m_intQuanFenvelio * m_intCurSocre;
                // Row 1 adds its score to 平和质 as written, not reversed. Example: row 1 option 4
                // and row 2 option 2 give 平和质 4 + (6 - 2) = 8.
                if (m_ctlRichBoxScore[TiFenvelio_PingHe] != null)
                    m_ctlRichBoxScore[TiFenvelio_PingHe].Text
                        = m_intTotalSocreArr[TiFenvelio_PingHe].ToString();
            }
            //需要改变体质评判.
            m_mthShowTizhiPanDuan();
        }
        //事件同步，老年照护表中的复选框的 点击事件.
        private void ctlCheckBoxT_CheckedChanged(object sender, EventArgs e)
        {
            int intCurRow = -1;		//当前中老年照护评估表中的总计分数的行数
            int intCurSocre = -1;	//当前的分值
            // The cast needs a ctlCheckBox sender; the loader attaches this handler only to boxes
            // with two-part answer names.
            ctlCheckBox ctlC = (ctlCheckBox)sender;
            // Row and score come from the shared parser; the split below is done again only to get
            // the row text and option used for unticking.
            m_blnSplitCheckName(ctlC.Name.Trim(), ref intCurRow, ref intCurSocre);
            if (ctlC.Name.IndexOf('_') > 0)
            {
                if (ctlC.Name.Substring(0, "ctlCheckBox".Length) == "ctlCheckBox")
                {
                    string strArr = ctlC.Name.Substring("ctlCheckBox".Length);
                    string[] tmpArr = strArr.Split(new char[] { '_' });
                    if (tmpArr.Length == 2)
                    {
                        // aa is the row number, used to build the names of the same row's other
                        // options.
                        int aa = Convert.ToInt32(tmpArr[0].ToString().Trim());
                        // Only ticking makes the row exclusive; unticking just subtracts its score
                        // at the end.
                        if (((ctlCheckBox)sender).Checked == true)
                        {
                            //只选这一个，其他都不选,对应的分值要记录下来
                            for (int i = 1; i < 6; i++)
                            {
                                // Options 1 to 5 other than this one are cleared. Each uncheck
                                // raises that box's own CheckedChanged, which subtracts its score
                                // before this handler adds the new one. Example: row 3 had option
                                // 2 and option 4 is ticked, so 气虚 first loses 2, then gains 4.
                                if (i != Convert.ToInt32(tmpArr[1].ToString().Trim()))
                                {
                                    foreach (Control cb in ObjctlFor_m_mthConfigXmlToGUIforRecordsNew)
                                    {
                                        if (cb is ctlCheckBox)
                                        {
                                            // Matching uses Contains, so the pattern
                                            // ctlCheckBox3_2 also matches any name in the list
                                            // that holds that text, such as a longer three-part
                                            // name.
                                            if (((CheckBox)cb).Name.Contains("ctlCheckBox" + aa + "_" + i))
                                            {
                                                ((ctlCheckBox)cb).Checked = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //同步计算
            if (ctlC.Checked)
                m_mthCalcSocre(intCurRow, intCurSocre, 1);
            else
                m_mthCalcSocre(intCurRow, intCurSocre, -1);

        }
        //事件同步，老年照护表中的Lable的 点击事件
        private void ctlLableT_Click(object sender, EventArgs e)
        {
            // The trimmed label text picks one of nine .doc files in the doc folder under
            // Application.StartupPath; any other text does nothing.
            if (((ctlLabel)sender).Text.Trim() == "气虚质")
            {
                string path = Application.StartupPath + "\\doc\\气虚质中医处方.doc";
                // Process.Start gets the document path itself, not a program to run.
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "阳虚质")
            {
                string path = Application.StartupPath + "\\doc\\阳虚质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "阴虚质")
            {
                string path = Application.StartupPath + "\\doc\\阴虚质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "痰湿质")
            {
                // The 痰湿 file name follows a different pattern from the other eight, so it must be
                // kept as written when the documents are renamed.
                string path = Application.StartupPath + "\\doc\\痰湿体质的中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "湿热质")
            {
                string path = Application.StartupPath + "\\doc\\湿热质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "血瘀质")
            {
                string path = Application.StartupPath + "\\doc\\血瘀质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "气郁质")
            {
                string path = Application.StartupPath + "\\doc\\气郁质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "特禀质")
            {
                string path = Application.StartupPath + "\\doc\\特禀质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
            else if (((ctlLabel)sender).Text.Trim() == "平和质")
            {
                string path = Application.StartupPath + "\\doc\\平和质中医处方.doc";
                System.Diagnostics.Process.Start(path);

            }
        }

        //得到GRID计划单
        private void SetGrid(string Xml, Control p_ctlContainer, string GridName, bool isUsed)
        {
            // Builds one named grid from the whole layout XML and adds it to the container; both
            // m_mthConfigXmlToGUI overloads call it once per grid name.
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(Xml, XmlNodeType.Element, xmlParserContext);
            XmlTextReader reader1 = new System.Xml.XmlTextReader(Xml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // Only the first element whose trimmed NAME equals GridName is built;
                            // the return below ends the scan, so a repeated grid name gives one
                            // grid.
                            if (reader.GetAttribute("TYPE") != null && reader.GetAttribute("NAME").ToString().Trim() == GridName)
                            {
                                infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                                ctlSourceGrid ctl = itIPF as ctlSourceGrid;
                                // IsDesignMode is turned off before ConfigMe runs, so
                                // configuration already sees runtime mode when isUsed is true;
                                // with false the grid keeps its default.
                                if (isUsed) ctl.IsDesignMode = false;
                                itIPF.ConfigMe(reader);
                                // The grid keeps the whole layout XML, not just its own element,
                                // and the row and column counts it has after configuration are
                                // saved as its first-load counts.
                                ctl.Xml = Xml;
                                ctl.FirstLoadColumnCount = ctl.ColumnsCount;
                                ctl.FirstLoadRowCount = ctl.RowsCount;
                                Form container = p_ctlContainer.FindForm();
                                if (container is frmUserDefinedEditor)
                                {
                                    (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                                }
                                else if (container is frmCustomFormDesign)
                                {
                                    (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                                }
                                // Grids are added to the container here, ahead of all other
                                // controls, because the callers run SetGrid before their main
                                // pass.
                                p_ctlContainer.Controls.Add(ctl);
                                clsAddControls.m_mthCacheCtlName(ctl.Name);
                                return;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Two passes over the same XML: reader1 first collects the grid names, then reader builds
        /// every other control. Each grid name calls SetGrid, which parses the whole XML again, so
        /// three grids mean three extra parses.
        /// </summary>
        public void m_mthConfigXmlToGUI(string p_strXml, Control p_ctlContainer, bool isUsed)
        {
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            XmlTextReader reader1 = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            List<string> listPickids = new List<string>();
            while (reader1.Read())
            {
                switch (reader1.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // The NAME is collected untrimmed, while SetGrid compares the trimmed
                            // NAME against it, so a name with surrounding spaces does not match
                            // there.
                            if (reader1.GetAttribute("TYPE") != null && reader1.GetAttribute("TYPE").ToString().Trim() == "ctlSourceGrid")
                            {
                                listPickids.Add(reader1.GetAttribute("NAME").ToString());
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            foreach (string GridName in listPickids)
            {
                SetGrid(p_strXml, p_ctlContainer, GridName, isUsed);
            }
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // Grids are skipped in this pass because SetGrid has already added
                            // them.
                            if (reader.GetAttribute("TYPE") == null || reader.GetAttribute("TYPE").ToString().Trim() == "ctlSourceGrid")

                                continue;
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            Control ctl = itIPF as Control;
                            if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS dsTempt = ctl as ctlRichTextBox_DS;
                                dsTempt.m_StrUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                dsTempt.m_StrUserName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                            }
                            Form container = p_ctlContainer.FindForm();
                            if (container is frmUserDefinedEditor)
                            {
                                (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                            }
                            else if (container is frmCustomFormDesign)
                            {
                                (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                            }
                            p_ctlContainer.Controls.Add(ctl);
                            clsAddControls.m_mthCacheCtlName(ctl.Name);
                        }
                        break;
                    default:
                        break;
                }
            }
            // Once everything is added, checkboxes, checked list boxes and radio lists are raised
            // to the top of the z-order, so overlapping controls don't hide them.
            foreach (Control ctl in p_ctlContainer.Controls)
            {
                if (ctl is ctlCheckBox || ctl is jalmeDor.Base.Control.ctlCheckedListBox || ctl is ctlRadioList)
                {
                    ctl.BringToFront();
                }
            }
        }
        /// <summary>
        /// Works like the three-argument overload but also applies the FormStatus element to
        /// UsedForm's buttons, and skips the final z-order step.
        /// </summary>
        public void m_mthConfigXmlToGUI(string p_strXml, Control p_ctlContainer, bool isUsed, frmCustomFormBase UsedForm)
        {
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            XmlTextReader reader1 = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            List<string> listPickids = new List<string>();
            while (reader1.Read())
            {
                switch (reader1.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (reader1.GetAttribute("TYPE") != null && reader1.GetAttribute("TYPE").ToString().Trim() == "ctlSourceGrid")
                            {
                                listPickids.Add(reader1.GetAttribute("NAME").ToString());
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            foreach (string GridName in listPickids)
            {
                SetGrid(p_strXml, p_ctlContainer, GridName, isUsed);
            }
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // FormStatus is written by m_strConfigGUIToXml with a designer form,
                            // whose attribute names are the designer checkbox Names, so these
                            // literal names must match those controls.
                            if (reader.Name == "FormStatus")
                            {
                                // A missing attribute gives null, which Convert.ToBoolean turns
                                // into false and so hides that button; a layout with no FormStatus
                                // element leaves all six buttons as they were.
                                UsedForm.m_btnAddRow.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenAddRow"));
                                UsedForm.m_btnAddRowAt.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenInsertRowAt"));
                                UsedForm.m_btnDelSelectColumn.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenDelColumn"));
                                UsedForm.m_btnDelSelectRow.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenDelRow"));
                                UsedForm.m_btnAddColumn.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenAddColumn"));
                                UsedForm.m_btnAddColumnAt.Visible = Convert.ToBoolean(reader.GetAttribute("ckbOpenInsertColumnAt"));
                            }
                            // FormStatus has no TYPE, so after setting the buttons it is skipped
                            // like any element without TYPE.
                            if (reader.GetAttribute("TYPE") == null || reader.GetAttribute("TYPE").ToString().Trim() == "ctlSourceGrid")
                                continue;
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            Control ctl = itIPF as Control;
                            if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS dsTempt = ctl as ctlRichTextBox_DS;
                                dsTempt.m_StrUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                dsTempt.m_StrUserName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                            }
                            Form container = p_ctlContainer.FindForm();
                            if (container is frmUserDefinedEditor)
                            {
                                (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                            }
                            else if (container is frmCustomFormDesign)
                            {
                                (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                            }
                            p_ctlContainer.Controls.Add(ctl);
                            clsAddControls.m_mthCacheCtlName(ctl.Name);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Needs the form passed to the constructor; its control dictionary, sign-button list and
        /// list-view list are filled as controls are added.
        /// </summary>
        public void m_mthConfigXmlToGUINew(string p_strXml, Control p_ctlContainer)
        {
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            Dictionary<string, Control> dicControl = m_objForm.DicControl;
            List<ctlSignButton> btnSign = m_objForm.LstButton;
            List<ListView> lstListViews = m_objForm.LstListView;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (reader.GetAttribute("TYPE") == null)
                                continue;
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            Control ctl = itIPF as Control;
                            if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS dsTempt = ctl as ctlRichTextBox_DS;
                                dsTempt.m_StrUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                dsTempt.m_StrUserName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                            }
                            Form container = p_ctlContainer.FindForm();
                            if (container is frmUserDefinedEditor)
                            {
                                (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                            }
                            else if (container is frmCustomFormDesign)
                            {
                                (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                            }
                            p_ctlContainer.Controls.Add(ctl);
                            clsAddControls.m_mthCacheCtlName(ctl.Name);
                            // The first control with a given name stays in the dictionary; a later
                            // one with the same name is added to the container but not recorded
                            // here.
                            if (!dicControl.ContainsKey(ctl.Name))
                            {
                                dicControl.Add(ctl.Name, ctl);
                            }
                            // Sign buttons are recorded once each, checked by reference.
                            if (ctl is ctlSignButton && !btnSign.Contains((ctlSignButton)ctl))
                            {
                                btnSign.Add((ctlSignButton)ctl);
                            }
                            // Each list view gets one 55-pixel column and small-icon view, and is
                            // appended to the list without a duplicate check.
                            if (ctl is ctlListView)
                            {
                                ColumnHeader col = new ColumnHeader();
                                col.Width = 55;
                                ctlListView lst = (ctlListView)ctl;
                                lst.View = View.SmallIcon;
                                lst.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                col});
                                lstListViews.Add(ctl as ListView);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 序列被设计器设计的控件
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <returns></returns>
        public string m_strConfigGUIToXml(Control p_ctlContainer)
        {
            // 30000 is only the starting capacity; SetLength(0) keeps the stream empty so the
            // writer starts at byte 0.
            MemoryStream objM = new MemoryStream(30000);
            objM.Flush();
            //清空缓冲区
            objM.SetLength(0);
            XmlTextWriter xmlWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));

            xmlWriter.WriteStartDocument();
            // ControlDetails is the root, and each control becomes a child element whose tag is
            // the control's Name.
            xmlWriter.WriteStartElement("ControlDetails");
            foreach (Control ctl in p_ctlContainer.Controls)
            {
                // Every child of the container is cast to infPublicFuntion, so a child that
                // doesn't implement it throws InvalidCastException and nothing is returned.
                infPublicFuntion itIPF = (infPublicFuntion)ctl;
                xmlWriter.WriteStartElement(ctl.Name);
                xmlWriter.WriteAttributeString("NAME", ctl.Name);
                xmlWriter.WriteAttributeString("TYPE", ctl.GetType().Name);
                xmlWriter.WriteAttributeString("LEFT", Convert.ToString(ctl.Left));
                xmlWriter.WriteAttributeString("TOP", Convert.ToString(ctl.Top));
                xmlWriter.WriteAttributeString("WIDTH", Convert.ToString(ctl.Width));
                xmlWriter.WriteAttributeString("HEIGHT", Convert.ToString(ctl.Height));
                xmlWriter.WriteAttributeString("FONTSIZE", Convert.ToString(ctl.Font.Size));
                xmlWriter.WriteAttributeString("FONTSTYLE", ctl.Font.Style.ToString());
                xmlWriter.WriteAttributeString("FONTNAME", ctl.Font.Name);
                // ISVALID carries the control's 有效 value as True or False.
                xmlWriter.WriteAttributeString("ISVALID", itIPF.有效.ToString());
                // MakeSpecialControlXml adds the type's own attributes or content to the open
                // element, so it has to run before WriteEndElement.
                itIPF.MakeSpecialControlXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            // The writer is flushed first so the buffer is complete; decoding then starts at byte
            // 39, so the first 39 bytes written, which begin with what WriteStartDocument writes,
            // are not returned.
            string strTemp =
                System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
            return strTemp;
        }
        /// <summary>
        /// 序列被设计器设计的控件
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <returns></returns>
        public string m_strConfigGUIToXml(Control p_ctlContainer, frmUserDefinedEditor DesignForm)
        {
            // Produces the same output as the one-argument overload but puts a FormStatus element
            // first, holding six designer checkbox states under attribute names equal to those
            // checkboxes' Name.
            MemoryStream objM = new MemoryStream(30000);
            objM.Flush();
            //清空缓冲区
            objM.SetLength(0);
            XmlTextWriter xmlWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("ControlDetails");
            // FormStatus has no TYPE attribute, so the build methods do not treat it as a control;
            // only the four-argument m_mthConfigXmlToGUI reads it back.
            xmlWriter.WriteStartElement("FormStatus");
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenAddColumn.Name, DesignForm.ckbOpenAddColumn.Checked.ToString());
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenAddRow.Name, DesignForm.ckbOpenAddRow.Checked.ToString());
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenDelColumn.Name, DesignForm.ckbOpenDelColumn.Checked.ToString());
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenDelRow.Name, DesignForm.ckbOpenDelRow.Checked.ToString());
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenInsertColumnAt.Name, DesignForm.ckbOpenInsertColumnAt.Checked.ToString());
            xmlWriter.WriteAttributeString(DesignForm.ckbOpenInsertRowAt.Name, DesignForm.ckbOpenInsertRowAt.Checked.ToString());
            xmlWriter.WriteEndElement();
            foreach (Control ctl in p_ctlContainer.Controls)
            {
                infPublicFuntion itIPF = (infPublicFuntion)ctl;
                xmlWriter.WriteStartElement(ctl.Name);
                xmlWriter.WriteAttributeString("NAME", ctl.Name);
                xmlWriter.WriteAttributeString("TYPE", ctl.GetType().Name);
                xmlWriter.WriteAttributeString("LEFT", Convert.ToString(ctl.Left));
                xmlWriter.WriteAttributeString("TOP", Convert.ToString(ctl.Top));
                xmlWriter.WriteAttributeString("WIDTH", Convert.ToString(ctl.Width));
                xmlWriter.WriteAttributeString("HEIGHT", Convert.ToString(ctl.Height));
                xmlWriter.WriteAttributeString("FONTSIZE", Convert.ToString(ctl.Font.Size));
                xmlWriter.WriteAttributeString("FONTSTYLE", ctl.Font.Style.ToString());
                xmlWriter.WriteAttributeString("FONTNAME", ctl.Font.Name);
                xmlWriter.WriteAttributeString("ISVALID", itIPF.有效.ToString());
                itIPF.MakeSpecialControlXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            string strTemp =
                System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
            return strTemp;
        }
        /// <summary>
        /// 从数据库中取出原有表单的 内容,按名称来配置它.
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <param name="p_ctlContainer"></param>
        public void m_mthConfigXmlToGUIContent(Control p_ctlContainer, string p_strXml)
        {
            // Fills existing controls from a content XML whose attributes are named after the
            // controls, choosing the setter by type name rather than through the operator factory.
            XmlParserContext xmlParserContext
                = new System.Xml.XmlParserContext(null, null, null,
                  XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml,
                   XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            // Every element is applied to every child control, so each control
                            // ends with whatever the last element read gave it.
                            foreach (Control ctlTemp in p_ctlContainer.Controls)
                            {
                                // The attribute named after the control is tried first, then its
                                // upper-case form; if neither exists, strV is null.
                                string strV = reader.GetAttribute(ctlTemp.Name);
                                if (strV == null)
                                    strV = reader.GetAttribute(ctlTemp.Name.ToUpper());
                                switch (ctlTemp.GetType().Name)
                                {
                                    case "ctlRichTextBox":
                                        // A null strV from a missing attribute goes straight into
                                        // Text.
                                        ctlTemp.Text = strV;
                                        break;
                                    case "ctlCheckBox":
                                        // Boolean.Parse takes True or False in any case. Anything
                                        // else, null included, goes to the catch, where only "0"
                                        // unticks and every other value, a missing attribute too,
                                        // ticks.
                                        try
                                        {
                                            ((ctlCheckBox)ctlTemp).Checked =
                                                System.Boolean.Parse(strV);
                                        }
                                        catch
                                        {
                                            ((ctlCheckBox)ctlTemp).Checked =
                                            (strV == "0" ? false : true);
                                        }
                                        break;
                                    // DateTime.Parse is not guarded, so a missing or unparseable
                                    // value throws out of this method.
                                    case "ctlDateTimePicker":
                                        ((ctlDateTimePicker)ctlTemp).Value =
                                            DateTime.Parse(strV);
                                        break;
                                    case "ctlComboBox":
                                        ctlTemp.Text = strV;
                                        break;
                                    case "ctlNewLine":
                                        ctlTemp.Text = strV;
                                        break;
                                    case "clsBlankSpace":
                                        ctlTemp.Text = strV;
                                        break;
                                    // Types not listed here, compared by GetType().Name, are left
                                    // unchanged.
                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 把其中的Control保存至xml
        /// </summary>
        /// <param name="p_ctlControls"></param>
        /// <returns></returns>
        public string m_strSaveControInfosToXml(Control[] p_ctlControls)
        {
            // Writes the given controls rather than a container's children, with the same
            // attributes as m_strConfigGUIToXml except ISVALID, and drops the first 39 bytes in
            // the same way.
            MemoryStream objM = new MemoryStream(300);
            objM.Flush();
            //清空缓冲区
            objM.SetLength(0);
            XmlTextWriter xmlWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("ControlDetails");
            foreach (Control ctl in p_ctlControls)
            {
                xmlWriter.WriteStartElement(ctl.Name);
                xmlWriter.WriteAttributeString("NAME", ctl.Name);
                xmlWriter.WriteAttributeString("TYPE", ctl.GetType().Name);
                xmlWriter.WriteAttributeString("LEFT", Convert.ToString(ctl.Left));
                xmlWriter.WriteAttributeString("TOP", Convert.ToString(ctl.Top));
                xmlWriter.WriteAttributeString("WIDTH", Convert.ToString(ctl.Width));
                xmlWriter.WriteAttributeString("HEIGHT", Convert.ToString(ctl.Height));
                xmlWriter.WriteAttributeString("FONTSIZE", Convert.ToString(ctl.Font.Size));
                xmlWriter.WriteAttributeString("FONTSTYLE", ctl.Font.Style.ToString());
                xmlWriter.WriteAttributeString("FONTNAME", ctl.Font.Name);
                ((infPublicFuntion)ctl).MakeSpecialControlXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            string strTemp =
                System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
            return strTemp;
        }
        /// <summary>
        /// 从剪贴板返回xml 的定制控件集
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <param name="p_ctlContainer"></param>
        /// <returns></returns>
        public Control[] m_ctlGetClipBoardControls(string p_strXml,
                                                    Control p_ctlContainer)
        {
            // Each created control is renamed and shifted, gets editor events when the container
            // sits on a frmUserDefinedEditor, and is returned without being added to the
            // container.
            ArrayList lisControl = new ArrayList();
            XmlParserContext xmlParserContext
                = new System.Xml.XmlParserContext(null, null, null,
                  XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (reader.GetAttribute("TYPE") == null)
                                continue;
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            // Renaming runs after ConfigMe, so the name read from the XML is
                            // always replaced.
                            m_mthChangeControlNameAndPosition(p_ctlContainer, (Control)itIPF);
                            // Only frmUserDefinedEditor is checked here, not the designer form the
                            // build methods also wire.
                            frmUserDefinedEditor frm = p_ctlContainer.FindForm() as frmUserDefinedEditor;
                            if (frm != null)
                            {
                                frm.m_mthAddCtlEvent((Control)itIPF);
                            }
                            lisControl.Add((Control)itIPF);
                            // m_intCount grows by one per pasted control and no method here resets
                            // it, so it keeps counting across pastes on the same instance;
                            // m_strGetCtlName adds it to the highest suffix.
                            m_intCount++;
                        }
                        break;
                    default:
                        break;
                }
            }
            // ToArray with the element type gives a Control[] in document order; if nothing was
            // created it is empty, not null.
            return (Control[])lisControl.ToArray(typeof(Control));
        }
        /// <summary>
        /// 两个改换名称、位置的方法
        /// </summary>
        /// <param name="p_ctlContainer">容器-画板.</param>
        /// <param name="p_ctlChild">控件.</param>
        private void m_mthChangeControlNameAndPosition(Control p_ctlContainer,
                                            Control p_ctlChild)
        {
            // The new name comes from a fresh clsAddControls, not from this class's
            // m_strGetCtlName.
            p_ctlChild.Name = new clsAddControls().m_strGetCtlName(p_ctlChild);
            // The copy is moved 20 pixels right and down from its saved position, so it does not
            // sit exactly on the original.
            p_ctlChild.Left += 20;
            p_ctlChild.Top += 20;
        }
        /// <summary>
        /// 获得容器控件 的 序列中的成员控件类型相同 的 个数.
        /// </summary>
        /// <param name="p_ctlContainer">画板.</param>
        /// <param name="p_ctlThis">控件.</param>
        /// <returns></returns>
        private int m_intGetCountOfThisType(Control p_ctlContainer, Control p_ctlThis)
        {
            // Types are matched by Name only, so types with the same name in different namespaces
            // count together, and p_ctlThis counts itself if it is already in the container.
            int intCount = 0;
            for (int i = 0; i < p_ctlContainer.Controls.Count; i++)
                if (p_ctlContainer.Controls[i].GetType().Name.Equals(p_ctlThis.GetType().Name))
                    intCount++;
            return intCount;
        }
        /// <summary>
        /// 获得一个ctlObj 控件可回避的名称
        /// </summary>
        /// <param name="ctlContainer"></param>
        /// <param name="ctlObj"></param>
        /// <returns></returns>
        private string m_strGetCtlName(Control ctlContainer, Control ctlObj)
        {
            // Takes the highest numeric suffix among children of the same type, adds m_intCount
            // and names the new control one above that. Example: ctlLabel3 and ctlLabel7 with
            // m_intCount 2 give 7 + 2 + 1, so ctlLabel10.
            int maxIndex = 0;
            for (int i = 0; i < ctlContainer.Controls.Count; i++)
            {
                if (ctlContainer.Controls[i].GetType().Name == ctlObj.GetType().Name)
                {
                    string ctlName = ctlContainer.Controls[i].Name;
                    //Ixx --> xx up to the ctl's Type.
                    int startNum = 0;
                    // The suffix starts at the first digit. If a name has no digit, startNum stays
                    // 0 and Int32.Parse gets the whole name, which throws.
                    for (int z = 0; z < ctlName.Length; z++)
                    {
                        if (Char.IsDigit(ctlName, z))
                        {
                            startNum = z;
                            break;
                        }
                    }
                    int p = Int32.Parse(ctlName.Substring(startNum));
                    if (p > maxIndex)
                        maxIndex = p;
                }
            }
            maxIndex = maxIndex + m_intCount;
            return ctlObj.GetType().Name + (maxIndex + 1).ToString();
        }
        /// <summary>
        /// 保存当下Form 为 xml,用于录入信息.
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <returns></returns>
        public string m_strSaveRecoedToXML(Control p_ctlContainer)
        {
            // Writes a Content root with one element per control that has a non-empty value,
            // gathered from the children of each top-level control.
            MemoryStream objM = new MemoryStream(300);
            objM.Flush();
            objM.SetLength(0);
            XmlTextWriter objWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));

            MemoryStream objGBMs = new MemoryStream(300);
            objGBMs.Flush();
            objWriter.WriteStartDocument();
            objWriter.WriteStartElement("Content");
            foreach (Control ctl in p_ctlContainer.Controls)
            {
                m_mthRecordToXml(ctl, objWriter);
            }
            objWriter.WriteEndElement();
            objWriter.WriteEndDocument();
            objWriter.Flush();
            // The same 39-byte cut as the layout writers is applied before the text is returned.
            return System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
        }
        /// <summary>
        /// 递归抓出所有的值.
        /// </summary>
        /// <param name="p_ctlSender"></param>
        /// <param name="p_objWriter"></param>
        private void m_mthRecordToXml(Control p_ctlSender, XmlTextWriter p_objWriter)
        {
            // Only the direct children of p_ctlSender are visited, and the method does not call
            // itself, so controls nested deeper are not written.
            foreach (Control tmpCtl in p_ctlSender.Controls)
            {
                string value = m_strCtlValue(tmpCtl);
                string xmlvalue = m_strCtlXMLValue(tmpCtl);
                // A control whose operator returns "", or that has no operator, is left out, so
                // reading the record back leaves that control untouched.
                if (value != "")
                {
                    p_objWriter.WriteStartElement(tmpCtl.Name);
                    p_objWriter.WriteAttributeString("VALUE", value);
                    // XMLVALUE is written even when empty; the readers fall back to an empty
                    // string only when the attribute is absent.
                    p_objWriter.WriteAttributeString("XMLVALUE", xmlvalue);
                    p_objWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Gives the same output as m_strSaveRecoedToXML and also returns each written name and
        /// value in p_dicHasKeyValues.
        /// </summary>
        public string m_strSaveRecoedToXML(Control p_ctlContainer, out Dictionary<string, string> p_dicHasKeyValues)
        {
            p_dicHasKeyValues = new Dictionary<string, string>();

            MemoryStream objM = new MemoryStream(300);
            objM.Flush();
            objM.SetLength(0);
            XmlTextWriter objWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));
            MemoryStream objGBMs = new MemoryStream(300);
            objGBMs.Flush();
            objWriter.WriteStartDocument();
            objWriter.WriteStartElement("Content");
            foreach (Control ctl in p_ctlContainer.Controls)
            {
                // ref passes the same dictionary to every call, so all pages add into one map.
                m_mthRecordToXml(ctl, objWriter, ref p_dicHasKeyValues);
            }
            objWriter.WriteEndElement();
            objWriter.WriteEndDocument();
            objWriter.Flush();
            return System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
        }

        /// <summary>
        /// Looks two levels down, at the children of each child of p_ctlContainer, for controls
        /// named exactly ctlSourceGrid1, and returns one array per grid row with an entry for each
        /// column.
        /// </summary>
        public List<clsCellInfoVo[]> m_lstGetCellContent(Control p_ctlContainer, Dictionary<string, string> dicColIndex)
        {
            List<clsCellInfoVo[]> lstCellInfoVo = new List<clsCellInfoVo[]>();
            foreach (Control TabPagCtl in p_ctlContainer.Controls)
            {
                foreach (Control ctlTemp in TabPagCtl.Controls)
                {
                    string ctlName = ctlTemp.Name;
                    if ("ctlSourceGrid1" == ctlName)
                    {
                        ctlSourceGrid ctl = ctlTemp as ctlSourceGrid;
                        for (int i = 0; i < ctl.RowsCount; i++)
                        {
                            clsCellInfoVo[] vos = new clsCellInfoVo[ctl.ColumnsCount];
                            for (int j = 0; j < ctl.ColumnsCount; j++)
                            {
                                clsCellInfoVo vo = new clsCellInfoVo();
                                vo.RowIndex = i;
                                vo.ColumnIndex = j;
                                // dicColIndex is keyed by the column index as text, "0", "1" and
                                // so on; a column without an entry makes the indexer throw
                                // KeyNotFoundException.
                                vo.Colnum = dicColIndex[j.ToString()];
                                // A cell that is not a REsizableCell, or that has no Value, gives
                                // an empty DisplayText rather than null.
                                ctlSourceGrid.REsizableCell CurCell = ctl[i, j] as ctlSourceGrid.REsizableCell;
                                if (CurCell == null || CurCell.Value == null)
                                {
                                    vo.DisplayText = string.Empty;
                                }
                                else
                                {
                                    vo.DisplayText = CurCell.DisplayText;
                                }
                                vos[j] = vo;
                            }
                            lstCellInfoVo.Add(vos);
                        }
                    }
                }
            }
            return lstCellInfoVo;
        }
        /// <summary>
        /// 递归抓出所有的值.
        /// </summary>
        /// <param name="p_ctlSender"></param>
        /// <param name="p_objWriter"></param>
        private void m_mthRecordToXml(Control p_ctlSender, XmlTextWriter p_objWriter, ref Dictionary<string, string> p_dicHasKeyValues)
        {
            // A null dictionary is replaced with a new one, and ref hands that one back to the
            // caller.
            if (p_dicHasKeyValues == null)
                p_dicHasKeyValues = new Dictionary<string, string>();
            foreach (Control tmpCtl in p_ctlSender.Controls)
            {
                string value = m_strCtlValue(tmpCtl);
                string xmlvalue = m_strCtlXMLValue(tmpCtl);
                if (value != "")
                {
                    p_objWriter.WriteStartElement(tmpCtl.Name);
                    p_objWriter.WriteAttributeString("VALUE", value);
                    p_objWriter.WriteAttributeString("XMLVALUE", xmlvalue);
                    p_objWriter.WriteEndElement();
                    // Add throws ArgumentException on a name already present, for example when
                    // controls on different pages share a Name.
                    p_dicHasKeyValues.Add(tmpCtl.Name, value);
                }
            }
        }
        /// <summary>
        /// 判断这个字段是否 在 同步列表中
        /// </summary>
        /// <param name="p_strFiledID"></param>
        /// <param name="p_objSyncFieldArr"></param>
        /// <returns></returns>
        private bool m_blnCheckForSync(string p_strFiledID, clsCustomSyncField[] p_objSyncFieldArr)
        {
            // Compares m_strFieldID by exact, case-sensitive string equality and stops at the
            // first match.
            for (int i = 0; i < p_objSyncFieldArr.Length; i++)
            {
                if (p_objSyncFieldArr[i].m_strFieldID == p_strFiledID)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Encodes the text to GB2312 bytes, converts them to UTF-8 and decodes again, so the
        /// result equals the input except that characters GB2312 cannot encode come back as the
        /// encoder's replacement character.
        /// </summary>
        public static string gb2312_utf8(string text)
        {
            //创建一个utf-8,一个gb2312字符编码实例
            Encoding utf8, gb2312;
            gb2312 = Encoding.GetEncoding("gb2312");
            utf8 = Encoding.GetEncoding("utf-8");
            //这里的代码是为了把gb2312格式的字符串转换成utf-8格式

            byte[] gb = gb2312.GetBytes(text);
            gb = Encoding.Convert(gb2312, utf8, gb);
            return utf8.GetString(gb);
        }
        /// <summary>
        /// 得到整个控件的XML及控件内容
        /// </summary>
        private void m_mthToDoRead(XmlNodeList nodes, Control p_ctlContainer)
        {
            // Walks the node tree depth first; each element is matched by name against the
            // children of each top-level control in turn.
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode temptNode = nodes[i];
                if (temptNode.NodeType == XmlNodeType.Element)
                {
                    foreach (Control ctlTemp in p_ctlContainer.Controls)
                    {
                        // The break stops at the first top-level control holding a child of that
                        // name, so a later page with the same child name is not filled.
                        if (m_blnRecordFromXmlNode(ctlTemp, temptNode))
                        {
                            break;
                        }
                    }
                }
                // Children are walked whether or not the element matched, so the record elements
                // under the Content root are reached.
                if (temptNode.HasChildNodes)
                {
                    m_mthToDoRead(temptNode.ChildNodes, p_ctlContainer);
                }
            }
        }
        //多个xml的情况
        private void m_mthToDoRead(List<XmlNodeList> nodes, Control p_ctlContainer)
        {
            // nodes[0] must exist; an empty list throws here, and the caller shows the error in a
            // message box.
            for (int i = 0; i < nodes[0].Count; i++)
            {
                XmlNode temptNode = nodes[0][i];
                if (temptNode.NodeType == XmlNodeType.Element)
                {
                    foreach (Control ctlTemp in p_ctlContainer.Controls)
                    {
                        // Only these top-level nodes of the first XML skip grids; their children
                        // go to the single-list overload above, which also writes grid controls.
                        if (m_blnRecordFromXmlNodeNoGrid(ctlTemp, temptNode))
                        {
                            break;
                        }
                    }
                }
                if (temptNode.HasChildNodes)
                {
                    m_mthToDoRead(temptNode.ChildNodes, p_ctlContainer);
                }
            }

            // Grid values are then gathered from every XML in list order, so a grid receives one
            // XMLVALUE for each record it appears in.
            Dictionary<Control, List<string>> GridInfos = new Dictionary<Control, List<string>>();
            foreach (XmlNodeList nodeslst in nodes)
            {
                for (int i = 0; i < nodeslst.Count; i++)
                {
                    XmlNode temptNode = nodeslst[i];
                    GetGridNodesInfo(temptNode, p_ctlContainer, GridInfos);
                }
            }
            foreach (KeyValuePair<Control, List<string>> gridKVP in GridInfos)
            {
                // The grid's writer is looked up by the grid's full type name; if the factory
                // gives nothing that is a ctlSourceGridOpr, that grid is left as it is.
                ctlSourceGridOpr grdoOpr = new clsOprFactory().m_objGenerateOpr(gridKVP.Key.GetType().FullName) as ctlSourceGridOpr;
                if (grdoOpr != null)
                    grdoOpr.Write(gridKVP.Key, gridKVP.Value);
            }
        }
        /// <summary>
        /// Collects the XMLVALUE of every element named after a grid, grid by grid, searching the
        /// children of each top-level control and recursing through all child nodes.
        /// </summary>
        public void GetGridNodesInfo(XmlNode node, Control p_ctlContainer, Dictionary<Control, List<string>> GridInfos)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                foreach (Control ctlTemp in p_ctlContainer.Controls)
                {
                    Control ctl = null;
                    if (m_blnIsGridXmlNode(ctlTemp, node, out ctl))
                    {
                        if (GridInfos.ContainsKey(ctl))
                        {
                            // Attributes returns null for a missing XMLVALUE, and reading Value
                            // then throws, so every element that matches a grid has to carry that
                            // attribute.
                            GridInfos[ctl].Add(node.Attributes["XMLVALUE"].Value);
                        }
                        else
                        {
                            GridInfos.Add(ctl, new List<string>() { node.Attributes["XMLVALUE"].Value });
                        }
                    }
                }
            }
            if (node.HasChildNodes)
            {
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    GetGridNodesInfo(subNode, p_ctlContainer, GridInfos);
                }
            }
        }
        #region read from xml node
        /// <summary>
        /// 从xml 节点中读取出数据.
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <param name="p_objNode"></param>
        /// <returns></returns>
        private bool m_blnIsGridXmlNode(Control p_ctlContainer, XmlNode p_objNode, out Control ctl)
        {
            // Only direct children are compared, by exact name; a non-grid control with that name
            // does not stop the search, which goes on to the next child.
            ctl = null;
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                if (ctlTemp.Name == p_objNode.Name)
                {
                    if (ctlTemp is ctlSourceGrid)
                    {
                        ctl = ctlTemp;
                        return true;
                    }
                }
            }
            return false;
        }
        private bool m_blnRecordFromXmlNodeNoGrid(Control p_ctlContainer, XmlNode p_objNode)
        {
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                if (ctlTemp.Name == p_objNode.Name)
                {
                    // Grids are skipped so the combined pass in the list overload can write each
                    // grid with all of its values at once.
                    if (ctlTemp is ctlSourceGrid)
                    {
                        continue;
                    }
                    // VALUE is required: a missing attribute makes Attributes return null and
                    // Value throw, which ends the whole read in the caller's catch.
                    string value = p_objNode.Attributes["VALUE"].Value;
                    string xmlvalue = string.Empty;
                    try
                    {
                        // A missing XMLVALUE throws here and is swallowed, leaving string.Empty.
                        xmlvalue = p_objNode.Attributes["XMLVALUE"].Value;
                    }
                    catch
                    {

                    }
                    m_mthSetCtlValue(ctlTemp, value, xmlvalue);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 从xml 节点中读取出数据.
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <param name="p_objNode"></param>
        /// <returns></returns>
        private bool m_blnRecordFromXmlNode(Control p_ctlContainer, XmlNode p_objNode)
        {
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                if (ctlTemp.Name == p_objNode.Name)
                {
                    // Same lookups as the no-grid version, but a grid found here is written with
                    // its single VALUE and XMLVALUE.
                    string value = p_objNode.Attributes["VALUE"].Value;
                    string xmlvalue = string.Empty;
                    try
                    {
                        xmlvalue = p_objNode.Attributes["XMLVALUE"].Value;
                    }
                    catch
                    {

                    }
                    m_mthSetCtlValue(ctlTemp, value, xmlvalue);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 读取表单记录的xml
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <param name="p_ctlContainer"></param>
        public void m_mthReadRecoedFromXML(string p_strXML, Control p_ctlContainer)
        {
            try
            {
                XmlDocument objDoc = new XmlDocument();
                // With XmlResolver null, LoadXml does not resolve any external DTD or entity the
                // record refers to.
                objDoc.XmlResolver = null;
                objDoc.LoadXml(p_strXML);
                if (objDoc.HasChildNodes)
                {
                    // Non-element nodes among the document's children, such as a declaration, are
                    // skipped by the walk.
                    m_mthToDoRead(objDoc.ChildNodes, p_ctlContainer);
                }
            }
            catch (Exception objException)
            {
                // Any failure, a malformed string included, is shown in a message box and not
                // rethrown; controls filled before the failure keep their new values.
                MessageBox.Show(objException.Message);
            }
        }
        //多次姑过的情况
        public void m_mthReadRecoedFromXML(List<string> p_strXMLs, Control p_ctlContainer)
        {
            try
            {
                // Each string is parsed on its own, and a document without child nodes is left out
                // of the list.
                List<XmlNodeList> nodeslst = new List<XmlNodeList>();
                foreach (string p_strXML in p_strXMLs)
                {
                    XmlDocument objDoc = new XmlDocument();
                    objDoc.XmlResolver = null;
                    objDoc.LoadXml(p_strXML);
                    if (objDoc.HasChildNodes)
                    {
                        nodeslst.Add(objDoc.ChildNodes);
                    }
                }
                m_mthToDoRead(nodeslst, p_ctlContainer);
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message);
            }
        }
        /// <summary>
        /// 从扩展xml 中读出控件属性.
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        /// <param name="p_objReader"></param>
        /// <returns></returns>
        private bool m_blnRecordFromXml(Control p_ctlContainer, XmlTextReader p_objReader)
        {
            // XmlTextReader.GetAttribute returns null for a missing attribute rather than
            // throwing, so value and xmlvalue can reach m_mthSetCtlValue as null here.
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                if (ctlTemp.Name == p_objReader.Name)
                {
                    string value = p_objReader.GetAttribute("VALUE");
                    string xmlvalue = string.Empty;
                    try
                    {
                        xmlvalue = p_objReader.GetAttribute("XMLVALUE");
                    }
                    catch
                    {

                    }
                    m_mthSetCtlValue(ctlTemp, value, xmlvalue);
                    return true;
                }
            }
            return false;
        }
        #endregion
        public void m_mthClearRecordContent(Control p_ctlContainer)
        {
            // Only the direct children of the container are cleared, each through its type's
            // operator; controls without one are left unchanged.
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                m_mthClearCtlValue(ctlTemp);
            }
        }

        /// <summary>
        /// 从提交xml串中分析出同步字段信息.
        /// </summary>
        public clsCustomSyncField[] m_objGetSyncFieldFromSubmitXml(string p_strXml)
        {
            ArrayList tmplist = new ArrayList();
            XmlParserContext xmlParserContext
                = new XmlParserContext(null, null, null,
                  XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader =
                new System.Xml.XmlTextReader(p_strXml,
                       XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            //取描述,要取描述 .
                            //如果没有描述,则不是需要同步的字段.
                            try
                            {
                                // An element without DESCRIPTION makes GetAttribute return null
                                // and ToString throw; the catch drops it, so the root element and
                                // undescribed controls never become fields.
                                string strDesZip = reader.GetAttribute("DESCRIPTION").ToString();
                                if (strDesZip == null || strDesZip == string.Empty)
                                {
                                    continue;
                                }
                                clsCustomSyncField objField = new clsCustomSyncField();
                                // The element's tag, which the layout writers set to the control
                                // Name, becomes the field ID, and the control ID starts empty.
                                objField.m_strFieldID = reader.Name;
                                objField.m_strFieldName = strDesZip;
                                objField.m_strControlID = "";
                                tmplist.Add(objField);
                            }
                            catch
                            {
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // When no element is described the result is null, not an empty array.
            if (tmplist.Count > 0)
                return (clsCustomSyncField[])tmplist.ToArray(typeof(clsCustomSyncField));
            else
                return null;
        }
        /// <summary>
        /// 配置同步字段为XML.
        /// </summary>
        /// <param name="p_objSyncFieldArr"></param>
        public string m_strConfigSyncFieldToXML(clsCustomSyncField[] p_objSyncFieldArr)
        {
            // null or empty input gives string.Empty rather than an empty FieldDetails document.
            if (p_objSyncFieldArr == null || p_objSyncFieldArr.Length == 0)
                return string.Empty;
            MemoryStream objM = new MemoryStream(300);
            objM.Flush();
            objM.SetLength(0);
            XmlTextWriter xmlWriter =
                    new System.Xml.XmlTextWriter(objM, System.Text.Encoding.GetEncoding("gb2312"));
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("FieldDetails");
            for (int i = 0; i < p_objSyncFieldArr.Length; i++)
            {
                // null entries are skipped, so fewer elements than array entries may be written.
                if (p_objSyncFieldArr[i] == null)
                    continue;
                // The field ID becomes the tag, and m_objConfigSyncXmlToSyncField reads it back
                // from reader.Name.
                xmlWriter.WriteStartElement(p_objSyncFieldArr[i].m_strFieldID);
                xmlWriter.WriteAttributeString("FIELDNAME", p_objSyncFieldArr[i].m_strFieldName);
                // CONTROLID is written even when empty, and the reader drops any element that
                // lacks it.
                xmlWriter.WriteAttributeString("CONTROLID", p_objSyncFieldArr[i].m_strControlID);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            return System.Text.Encoding.GetEncoding("gb2312").GetString(objM.ToArray(), 39, (int)objM.Length - 39);
        }
        /// <summary>
        /// 配置同步XML转换成为同步字段。
        /// </summary>
        /// <param name="p_strSyncXml"></param>
        public clsCustomSyncField[] m_objConfigSyncXmlToSyncField(string p_strSyncXml)
        {
            // null or empty input gives null, the same as when the loop below finds nothing.
            if (p_strSyncXml == null || p_strSyncXml == string.Empty)
                return null;

            ArrayList tmplist = new ArrayList();
            XmlParserContext xmlParserContext
                = new System.Xml.XmlParserContext(null, null, null,
                  XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));

            XmlTextReader reader =
                new System.Xml.XmlTextReader(p_strSyncXml,
                       XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            try
                            {
                                // Both attributes are read before the empty check; an element
                                // missing either one throws and is dropped by the catch, so the
                                // FieldDetails root never becomes a field.
                                string strDesZip = reader.GetAttribute("FIELDNAME").ToString();
                                string strCtlID = reader.GetAttribute("CONTROLID").ToString();
                                if (strDesZip == null || strDesZip == string.Empty)
                                {
                                    continue;
                                }
                                clsCustomSyncField objField = new clsCustomSyncField();
                                objField.m_strFieldID = reader.Name;
                                objField.m_strFieldName = strDesZip;
                                objField.m_strControlID = strCtlID == null ? "" : strCtlID;
                                tmplist.Add(objField);
                            }
                            catch
                            {
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            if (tmplist.Count > 0)
                return (clsCustomSyncField[])tmplist.ToArray(typeof(clsCustomSyncField));
            else
                return null;
        }
        /// <summary>
        ///  得到某种控件具有的值.
        /// </summary>
        /// <param name="p_ctl">控件</param>
        /// <returns>控件的展示值.</returns>
        private string m_strCtlValue(Control p_ctl)
        {
            // A fresh factory picks the operator by full type name; a type without one reads as
            // "", which the save methods treat as nothing to write.
            IControlOpr itOpr = new clsOprFactory().m_objGenerateOpr(p_ctl.GetType().FullName);
            if (itOpr != null)
                return itOpr.Read(p_ctl);
            else
                return "";
        }
        /// <summary>
        /// 得到某种控件具有的值，本值为 在工作站上存储的xml的值，主要为grid使用
        /// </summary>
        /// <param name="p_ctl">控件</param>
        /// <returns>控件的展示值.</returns>
        private string m_strCtlXMLValue(Control p_ctl)
        {
            // Same lookup as m_strCtlValue, but ReadXML gives the form that is stored in the
            // XMLVALUE attribute.
            IControlOpr itOpr = new clsOprFactory().m_objGenerateOpr(p_ctl.GetType().FullName);
            if (itOpr != null)
                return itOpr.ReadXML(p_ctl);
            else
                return "";
        }
        /// <summary>
        /// 清空控件的值.
        /// </summary>
        /// <param name="p_ctl"> 控件.</param>
        private void m_mthClearCtlValue(Control p_ctl)
        {
            // Types without an operator are left untouched.
            IControlOpr itOpr = new clsOprFactory().m_objGenerateOpr(p_ctl.GetType().FullName);
            if (itOpr != null)
                itOpr.Clear(p_ctl);
        }
        /// <summary>
        /// 给控件写入值
        /// </summary>
        /// <param name="p_ctl">控件.</param>
        /// <param name="p_strValue"> 值.</param>
        private void m_mthSetCtlValue(Control p_ctl, string p_strValue, string p_strXmlValue)
        {
            // The value is passed on only when the factory has an operator for the type; otherwise
            // the call does nothing.
            IControlOpr itOpr = new clsOprFactory().m_objGenerateOpr(p_ctl.GetType().FullName);
            if (itOpr != null)
                itOpr.Write(p_ctl, p_strValue, p_strXmlValue);
        }
        /// <summary>
        /// 从xml 中得到控件
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <param name="p_ctlContainer"></param>
        public void m_mthConfigXmlToGUIforOld(string p_strXml, Control p_ctlContainer)
        {
            // Builds the self-care assessment form. Every control joins
            // ObjctlFor_m_mthConfigXmlToGUIforOld, every CheckBox gets ctl_cbk_selcetedChanged,
            // and the result box is kept in crlTxt.
            XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.GetEncoding("gb2312"));
            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, XmlNodeType.Element, xmlParserContext);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (reader.GetAttribute("TYPE") == null)
                                continue;
                            infPublicFuntion itIPF = new clsGenerateControlFactory().m_infGetControl(reader.GetAttribute("TYPE").ToString());
                            itIPF.ConfigMe(reader);
                            Control ctl = itIPF as Control;
                            if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS dsTempt = ctl as ctlRichTextBox_DS;
                                dsTempt.m_StrUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                dsTempt.m_StrUserName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                            }
                            Form container = p_ctlContainer.FindForm();
                            if (container is frmUserDefinedEditor)
                            {
                                (container as frmUserDefinedEditor).m_mthAddCtlEvent(ctl);
                            }
                            else if (container is frmCustomFormDesign)
                            {
                                (container as frmCustomFormDesign).m_mthAddCtlEvent(ctl);
                            }
                            p_ctlContainer.Controls.Add(ctl);
                            clsAddControls.m_mthCacheCtlName(ctl.Name);
                            ObjctlFor_m_mthConfigXmlToGUIforOld.Add(ctl);
                            // The handler is attached after ConfigMe, so boxes the layout ticks
                            // are not scored until some box changes.
                            if (ctl is CheckBox)
                            {
                                ((CheckBox)ctl).CheckedChanged += new EventHandler(ctl_cbk_selcetedChanged);
                            }
                            // If several names contain ctlRichtxtResult, the last one built wins;
                            // if none do, crlTxt keeps its earlier value.
                            if (ctl.Name.Contains("ctlRichtxtResult"))
                            {
                                crlTxt = ctl;
                            }


                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 中老年照护表格居家护理-新的修改方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctl_cbk_selcetedChanged(object sender, EventArgs e)
        {
            //被点击复选框的名称
            string strName = ((CheckBox)sender).Name;
            //分裂名称
            string[] strgetNumber = strName.Split(new char[] { '_' });
            //提取被改变选定值的复选框所在的行数
            int intFhang = Convert.ToInt32(strgetNumber[0][6].ToString().Trim());
            //被选中
            if (((CheckBox)sender).Checked)
            {
                //只选这一个，其他都不选,对应的分值要记录下来
                for (int i = 0; i < 4; i++)
                {
                    // The option is the second name part, and options 0 to 3 other than it are
                    // cleared in the same row. The row is the single character at index 6 of the
                    // first part, so ctlckb3_1_2 is row 3, option 1, and only one digit of the row
                    // is read.
                    if (i != Convert.ToInt32(strgetNumber[1]))
                    {
                        ((CheckBox)sender).Checked = true;
                        // Each uncheck fires this handler again for that box, which recomputes the
                        // total; the outer call sums last, so its text is the one that stays.
                        foreach (Control cb in ObjctlFor_m_mthConfigXmlToGUIforOld)
                        {
                            if (cb is CheckBox)
                            {
                                if (((CheckBox)cb).Name.Contains("ctlckb" + intFhang + "_" + i))
                                {
                                    ((CheckBox)cb).Checked = false;
                                }
                            }
                        }
                    }
                }

            }

            // The score is the sum of the third name part of every ticked checkbox in the list,
            // not just this row: ticked boxes ending in _1, _3 and _5 give 9.
            int intShiyanresult = 0;
            foreach (Control item in ObjctlFor_m_mthConfigXmlToGUIforOld)
            {
                if (item is CheckBox)
                {
                    //复选框选中
                    if (((CheckBox)item).Checked)
                    {
                        intShiyanresult = intShiyanresult + Convert.ToInt32(((CheckBox)item).Name.Split(new char[] { '_' })[2]);
                    }

                }
            }
            //显示检查结果
            if (-1 < intShiyanresult && intShiyanresult < 4)
            {
                ((ctlRichTextBox_DS)crlTxt).Text = intShiyanresult.ToString().Trim() + "分     可自理";
            }
            // With the check above, the bands are 0 to 3, 4 to 8, 9 to 18 and 19 or more, and
            // exactly one applies; a total of 9 shows as 9分 followed by 中度依赖. A negative total
            // matches none and leaves the text as it was. crlTxt must be a ctlRichTextBox_DS for
            // these casts.
            if (3 < intShiyanresult && intShiyanresult < 9)
            {
                ((ctlRichTextBox_DS)crlTxt).Text = intShiyanresult.ToString().Trim() + "分     轻度依赖";
            }
            if (8 < intShiyanresult && intShiyanresult < 19)
            {
                ((ctlRichTextBox_DS)crlTxt).Text = intShiyanresult.ToString().Trim() + "分     中度依赖";
            }
            if (intShiyanresult > 18)
            {
                ((ctlRichTextBox_DS)crlTxt).Text = intShiyanresult.ToString().Trim() + "分     不能自理";
            }
        }
        /// <summary>
        /// Each instance keeps its own lists, holding only the controls of the forms built
        /// through it. The first is filled by m_mthConfigXmlToGUI_CheckOldpeopleRecordsNew
        /// and the second by m_mthConfigXmlToGUIforOld.
        /// </summary>
        List<Control> ObjctlFor_m_mthConfigXmlToGUIforRecordsNew = new List<Control>();
        /// <summary>
        /// No method here removes entries from either list, so a second form built through the same
        /// instance keeps the first form's controls, and their ticked checkboxes still count toward
        /// the sums.
        /// </summary>
        List<Control> ObjctlFor_m_mthConfigXmlToGUIforOld = new List<Control>();


    }

}
