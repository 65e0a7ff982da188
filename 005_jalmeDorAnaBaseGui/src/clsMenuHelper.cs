/*
 * Prepares ctlRichTextBox controls in a control tree. It binds the shared context menu builder,
 * stamps the logged-in user's ID and name, sets two colours, and attaches a TextChanged handler
 * that suggests case-element phrases. On keyboard input the handler collects the text just before
 * the caret in growing lengths and looks it up through clsCaseElementDictDomain. It then shows one
 * lazily created ctlCaseElement popup at the caret, and picking an entry inserts it there. The
 * popup is placed on the form recorded by m_mthSetRichTextBoxAttrib, so that method has to run
 * before typing starts.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Ana.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ana.Base.Gui
{
    using Control = System.Windows.Forms.Control;

    public class clsMenuHelper
    {
        #region 菜单逻辑帮助

        /// <summary>
        /// 为常用语提供辅助选择
        /// </summary>
        private jalmeDor.Base.Control.ctlCaseElement m_ctlElementShow;
        /// <summary>
        /// Overwritten on each recursive call, so it holds the form of the last control visited;
        /// the popup is added to this form when first created.
        /// </summary>
        private Form m_objParentFrom;


        private void ctlRichTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any text change hides the popup first; it is shown again only when a lookup returns
            // results.
            if (m_ctlElementShow != null)
            {
                m_ctlElementShow.Visible = false;
            }
            ctlRichTextBox txt = sender as ctlRichTextBox;
            if (txt.m_blnIsInputFromKeyboard)
            {
                string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3041",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                int intLngth = 0;
                // An unparsable or zero setting gives 0 and falls back to 5. A negative value
                // never counts down to 0, so the loop below runs to the start of the text.
                int.TryParse(strValue, out intLngth);
                if (intLngth == 0)
                {
                    intLngth = 5;
                }
                int intSelectStart = txt.SelectionStart;
                if (intSelectStart == 0)
                {
                    return;
                }
                // 找到字典关键字集，一个个字符比较，从长到短出现
                List<string> lstSub = new List<string>();
                // Substrings end at the caret and grow by one character, shortest first. For
                // "abcdef" with the caret at 4 and length 5, they are "d", "cd", "bcd", "abcd",
                // and the loop ends at the start of the text.
                for (int i = intSelectStart - 1; i >= 0; i--)
                {
                    lstSub.Add(txt.Text.Substring(i, intSelectStart - i));
                    intLngth--;
                    if (intLngth == 0)
                    {
                        break;
                    }
                   
                }

                jalmeDor.Base.ValueObject.clsCaseElementValue[] objValue
                    = new clsCaseElementDictDomain().m_objGetCaseElements(lstSub.ToArray());
                // A null result leaves the popup hidden from the first step.
                if (objValue != null)
                {
                    // Created and subscribed once; later calls reuse it on the form it was first
                    // added to.
                    if (m_ctlElementShow == null)
                    {
                        m_ctlElementShow = new jalmeDor.Base.Control.ctlCaseElement();
                        m_ctlElementShow.CaseElementSelected += new CaseElementSelectedEventHandler(m_ctlElementShow_CaseElementSelected);
                        m_objParentFrom.Controls.Add(m_ctlElementShow);
                    }
                    m_ctlElementShow.m_mthSetValue(objValue);
                    m_ctlElementShow.m_mthSetCurrentTextBox(txt);
                    // The caret's character position is turned into screen coordinates and then
                    // into the form's client coordinates, so the popup appears at the caret.
                    m_ctlElementShow.Location = m_objParentFrom.PointToClient(txt.PointToScreen(txt.GetPositionFromCharIndex(txt.SelectionStart)));
                    m_ctlElementShow.Visible = true;
                    m_ctlElementShow.BringToFront();
                    m_ctlElementShow.Focus();
                }
            }
        }

        /// <summary>
        /// Values that are empty, or come from anything other than a ctlRichTextBox, are ignored;
        /// otherwise the text is inserted at the box's current SelectionStart.
        /// </summary>
        private void m_ctlElementShow_CaseElementSelected(Control p_txtCurrent, string p_strValue)
        {
            if (p_txtCurrent is ctlRichTextBox)
            {
                if (!string.IsNullOrEmpty(p_strValue))
                {
                    (p_txtCurrent as ctlRichTextBox).m_mthInsertText(p_strValue, (p_txtCurrent as ctlRichTextBox).SelectionStart);
                }
            }
        }
        #endregion

        #region 菜单显示
        private clsRichTextBoxMenuBuilder m_objMenu = new clsRichTextBoxMenuBuilder();
        

        /// <summary>
        /// 帮助，设置RichTextBox菜单及菜单子项的属性
        /// </summary>
        /// <param name="p_ctlControl">当前闭合体内的RichTextBox</param>
        public void m_mthSetRichTextBoxAttrib(Control p_ctlControl)
        {
            // Set before the hjalriria check, so the host form is recorded even when setup returns
            // early.
            m_objParentFrom = p_ctlControl.FindForm();
            // Without a logged-in hjalriria, nothing is bound and children are not visited.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria == null)
            {
                return;
            }
            string strContainerType = p_ctlControl.GetType().FullName;
            if (strContainerType == "jalmeDor.Base.Control.ctlRichTextBox")
            {                
                // The handler is removed before being added in the next lines, so repeated calls
                // on the same box leave one subscription.
                this.m_objMenu.m_mthBindMenuStrip(p_ctlControl.FindForm(), p_ctlControl);
                ((ctlRichTextBox)p_ctlControl).TextChanged -= new EventHandler(ctlRichTextBox_TextChanged);
                ((ctlRichTextBox)p_ctlControl).TextChanged += new EventHandler(ctlRichTextBox_TextChanged);
                ((ctlRichTextBox)p_ctlControl).m_StrUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                ((ctlRichTextBox)p_ctlControl).m_StrUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                ((ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = Color.Black;
                ((ctlRichTextBox)p_ctlControl).m_ClrDST = Color.Red;
            }
            // Controls whose type name contains "DataGrid" are not descended into.
            if (!strContainerType.Contains("DataGrid"))
            {
                foreach (Control ctl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextBoxAttrib(ctl);
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置模板客户端
        /// </summary>
        /// <param name="p_objTemp"></param>
        public void m_mthSetTemplateClient(jalmeDor.Pub.Template.Gui.clsTemplateClient p_objTemp)
        {
            m_objMenu.m_mthSetTemplateClient(p_objTemp);
        }
        
    }
}
