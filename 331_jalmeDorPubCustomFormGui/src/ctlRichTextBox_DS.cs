/*
 * Turns a click on a case-element fragment in this rich text box into a dictionary lookup and
 * replacement. When the cursor is a hand and a current element is set, the element's text is
 * looked up through a dictionary assembly loaded at run time. The returned column names set up a
 * list dialog shown next to the element, and the chosen values replace the element's text. The
 * element's new range is then recorded, the element is added to the element list, and the current
 * element is cleared.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using System.Drawing;


using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 病历本地片段元素编辑
    /// </summary>
    public partial class ctlRichTextBox_DS : jalmeDor.Base.Control.ctlRichTextBox, infPublicFuntion
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.Cursor == Cursors.Hand
                && m_objCurrentInfo != null)
            {

                ///弹出该病历元素字典
                string[] strShowColumnsNameArr = null;
                // The dictionary assembly is loaded by path from the startup folder, and its types
                // are reached through dynamic, so their member names are resolved only at run
                // time.
                Assembly asmb = Assembly.LoadFrom(Application.StartupPath + @"\Pub.DictionaryTool.Gui.dll");
                dynamic caseElementDictObj = asmb.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsCaseElementDictDomain");
                long lngDictDataID = caseElementDictObj.m_lngGetElementValueByName(m_objCurrentInfo.m_strText, out strShowColumnsNameArr);
                caseElementDictObj = null;
                // With no display columns for this element's name, a warning is shown instead of
                // the list.
                if (strShowColumnsNameArr != null && strShowColumnsNameArr.Length > 0)
                {
                    /// 取出业务类，根据不同的名称取出相应的系统字典
                    dynamic frmDataListViewObj = asmb.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.frmDataListView");
                    frmDataListViewObj.m_mthInitDataListView(strShowColumnsNameArr);

                    // The dialog is placed at the screen point of the element's end character. If
                    // it would pass the bottom or right edge of the first screen's working area,
                    // it is moved up or left by its own height or width.
                    Point location = this.PointToScreen(this.GetPositionFromCharIndex(m_objCurrentInfo.m_intEndIndex));
                    Screen scr = Screen.AllScreens[0];
                    if ((location.Y + frmDataListViewObj.Height) > scr.WorkingArea.Bottom)
                    {
                        location.Y -= frmDataListViewObj.Height; ;
                    }

                    if ((location.X + frmDataListViewObj.Width) > scr.WorkingArea.Right)
                    {
                        location.X -= frmDataListViewObj.Width;
                    }
                    frmDataListViewObj.m_mthSetCurrentLocation(location);

                    DialogResult dlgResult = frmDataListViewObj.ShowDialog();
                    if (dlgResult == DialogResult.OK
                        && (frmDataListViewObj.m_objValue != null)
                        && frmDataListViewObj.m_objValue.Length > 0)
                    {
                        string strValue = string.Empty;
                        // Selected values are joined with a full-width comma, so "a" and "b" give
                        // "a，b".
                        for (int i = 0; i < frmDataListViewObj.m_objValue.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                strValue += "，";
                            }
                            strValue = (string)(strValue += frmDataListViewObj.m_objValue[i]);
                        }

                        /// 记录下该病历元素起止位置
                        string strRichText = this.Text;
                        int intStart = m_objCurrentInfo.m_intStartIndex;
                        int intEnd = m_objCurrentInfo.m_intEndIndex;
                        // Once an element has been filled, later replacements use its stored used
                        // range rather than its original range.
                        if (m_objCurrentInfo.m_blnHasUse)
                        {
                            intStart = m_objCurrentInfo.m_intUseStartIndex;
                            intEnd = m_objCurrentInfo.m_intUseEndIndex;
                        }


                        // Both indices are inclusive: start 10 and end 13 delete 4 characters
                        // before the joined value is inserted at 10.
                        this.m_mthDeleteText(intEnd - intStart + 1, intStart);
                        this.m_mthInsertText(strValue, intStart);

                        this.SelectionStart = intStart + strValue.Length;


                        ///更改病历元素值
                        m_objCurrentInfo.m_blnHasUse = true;
                        m_objCurrentInfo.m_intUseStartIndex = intStart;
                        // The used end stays inclusive: a 3-character value inserted at 10 gives a
                        // used range of 10 to 12.
                        m_objCurrentInfo.m_intUseEndIndex = intStart + strValue.Length - 1;
                        /// 将该病历元素添加到list
                        m_lstCaseElementIndexInfo.Add(m_objCurrentInfo);
                        // With the current element cleared, further clicks do nothing until a new
                        // element is set.
                        m_objCurrentInfo = null;

                    }
                }
                else
                {
                    MessageBox.Show("未找到相关病历元素字典!", "病历元素", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
