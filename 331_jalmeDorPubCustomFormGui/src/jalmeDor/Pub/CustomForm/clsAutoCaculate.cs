/*
 * Fills the result fields of a custom form from the answers the user has picked. AutoCaculate
 * keeps only controls of five custom types, recognized by their exact runtime type name, and
 * orders them by their 分组 value. For each control whose 控件类型 is "结果", it takes that control's 计算公式
 * and replaces each answer control's 变量名 in it with that control's 控件计算值. It then evaluates the
 * text with DataTable.Compute and writes the outcome into the result control's Text. Because the
 * five types share those properties but no common type is used here, each property is read through
 * a helper that casts by type name.
 */
using System;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm
{
    public class clsAutoCaculate
    {
        /// <summary>
        /// Inside AutoCaculate the parameter of the same name hides this field, so that method
        /// reads the argument.
        /// </summary>
        public static bool CanGO = false;
        #region Form右键对象自动计算
        public static void AutoCaculate(System.Collections.Generic.List<System.Windows.Forms.Control> Controls, bool CanGO)
        {
            // Group names in first-seen order; the recognized controls in input order; and those
            // same controls regrouped by group name.
            System.Collections.Generic.List<string> m_Group = new System.Collections.Generic.List<string>();//分组
            System.Collections.Generic.List<System.Windows.Forms.Control> m_ctlAll = new System.Collections.Generic.List<System.Windows.Forms.Control>();//所有控件
            System.Collections.Generic.List<System.Windows.Forms.Control> m_ctlGroup = new System.Collections.Generic.List<System.Windows.Forms.Control>();//最终控件
            // When the flag is false, no control is read or changed.
            if (CanGO == true)
            {
                foreach (System.Windows.Forms.Control m_ctl in Controls)
                {                    
                   // Matching is on the exact runtime type name, so controls of any other type,
                   // including classes derived from these five, are skipped.
                   if (m_ctl.GetType().Name == "ctlCheckBox")
                    {
                        m_ctlAll.Add(m_ctl);
                        string m_strGroup = ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).分组;
                        // Each group name is listed once, in the order it is first met.
                        if (m_Group.Contains(m_strGroup) == false)
                            m_Group.Add(m_strGroup);
                    }
                    else if (m_ctl.GetType().Name == "ctlLabel")
                    {
                        m_ctlAll.Add(m_ctl);
                        string m_strGroup = ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).分组;
                        if (m_Group.Contains(m_strGroup) == false)
                            m_Group.Add(m_strGroup);
                    }
                    else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
                    {
                        m_ctlAll.Add(m_ctl);
                        string m_strGroup = ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).分组;
                        if (m_Group.Contains(m_strGroup) == false)
                            m_Group.Add(m_strGroup);
                    }
                    else if (m_ctl.GetType().Name == "ctlRadioBox")
                    {
                        m_ctlAll.Add(m_ctl);
                        string m_strGroup = ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).分组;
                        if (m_Group.Contains(m_strGroup) == false)
                            m_Group.Add(m_strGroup);
                    }
                    else if (m_ctl.GetType().Name == "ctlRichTextBox")
                    {
                        m_ctlAll.Add(m_ctl);
                        string m_strGroup = ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).分组;
                        if (m_Group.Contains(m_strGroup) == false)
                            m_Group.Add(m_strGroup);
                    }                   
                }
                // m_ctlGroup ends up holding the same controls as m_ctlAll, grouped together. For
                // example, A(g1), B(g2), C(g1) gives groups [g1, g2] and order [A, C, B].
                if (m_Group.Count > 0)
                {
                    foreach (string m_GroupName in m_Group)
                    {
                        for (int i = 0; i < m_ctlAll.Count; i++)
                        {
                            if (m_ctlAll[i].GetType().Name == "ctlCheckBox")
                            {
                                if (((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctlAll[i]).分组 == m_GroupName)
                                {
                                    m_ctlGroup.Add(m_ctlAll[i]);
                                }
                            }
                            else if (m_ctlAll[i].GetType().Name == "ctlLabel")
                            {
                                if (((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctlAll[i]).分组 == m_GroupName)
                                {
                                    m_ctlGroup.Add(m_ctlAll[i]);
                                }
                            }
                            else if (m_ctlAll[i].GetType().Name == "ctlLinkLableTextBox")
                            {
                                if (((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctlAll[i]).分组 == m_GroupName)
                                {
                                    m_ctlGroup.Add(m_ctlAll[i]);
                                }
                            }
                            else if (m_ctlAll[i].GetType().Name == "ctlRadioBox")
                            {
                                if (((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctlAll[i]).分组 == m_GroupName)
                                {
                                    m_ctlGroup.Add(m_ctlAll[i]);
                                }
                            }
                            else if (m_ctlAll[i].GetType().Name == "ctlRichTextBox")
                            {
                                if (((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctlAll[i]).分组 == m_GroupName)
                                {
                                    m_ctlGroup.Add(m_ctlAll[i]);
                                }
                            }                            
                        }
                    }
                }
                // Every control whose type is 结果 is computed. Its formula is filled from all answer
                // controls in m_ctlGroup, not only those in its own group.
                for (int i = 0; i < m_ctlGroup.Count; i++)
                {
                    // The type is trimmed before the comparison, so " 结果 " also counts as a result
                    // control.
                    if (returnType(m_ctlGroup[i]).Trim() == "结果")
                    {
                        // The returned value is always 0. The only effect is the result control's
                        // new Text.
                        int k = CaculateGroup(m_ctlGroup, m_ctlGroup[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// The value that stands in for a variable name in a formula. Controls of any other type
        /// give "".
        /// </summary>
        private static string returnValue(System.Windows.Forms.Control m_ctl)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).控件计算值;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).控件计算值;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).控件计算值;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).控件计算值;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).控件计算值;
            }
            else
                return "";
        }
        /// <summary>
        /// Unlike the other readers, this one returns "0" for unrecognized types, so such a control
        /// never counts as a result or an answer.
        /// </summary>
        public static string returnType(System.Windows.Forms.Control m_ctl)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).控件类型;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).控件类型;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).控件类型;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).控件类型;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).控件类型;
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Writes the evaluated result into Text. A control of any other type is left unchanged.
        /// </summary>
        private static void insertResult(System.Windows.Forms.Control m_ctl, string result)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).Text = result;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).Text = result;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).Text = result;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).Text = result;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).Text = result.ToString();
            }
        }
        /// <summary>
        /// Returns the variable name that formulas use to refer to this control.
        /// </summary>
        private static string returnCase(System.Windows.Forms.Control m_ctl)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).变量名;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).变量名;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).变量名;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).变量名;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).变量名;
            }
            else return "";
        }
        /// <summary>
        /// Returns the formula text, which is only read from result controls.
        /// </summary>
        private static string returnCaculateEx(System.Windows.Forms.Control m_ctl)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).计算公式;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).计算公式;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).计算公式;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).计算公式;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).计算公式;
            }
            else return "";
        }
        /// <summary>
        /// Public, so other code can read the group of any of the five control types. Unrecognized
        /// types give "".
        /// </summary>
        public static string returnGroup(System.Windows.Forms.Control m_ctl)
        {
            if (m_ctl.GetType().Name == "ctlCheckBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlCheckBox)m_ctl).分组;
            }
            else if (m_ctl.GetType().Name == "ctlLabel")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLabel)m_ctl).分组;
            }
            else if (m_ctl.GetType().Name == "ctlLinkLableTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlLinkLableTextBox)m_ctl).分组;
            }
            else if (m_ctl.GetType().Name == "ctlRadioBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRadioBox)m_ctl).分组;
            }
            else if (m_ctl.GetType().Name == "ctlRichTextBox")
            {
                return ((jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox)m_ctl).分组;
            }
            else return "";
        }
        
        private static int CaculateGroup(System.Collections.Generic.List<System.Windows.Forms.Control> m_ctlGroupControl, System.Windows.Forms.Control Result)//右键激发计算
        {
            try
            {
                string result = string.Empty;
                System.Data.DataTable dt = new System.Data.DataTable();
                // Example: formula "a1+a2", where answer a1 has value "2" and a2 has "3".
                // Substitution gives "2+3", Compute returns 5, and Text becomes "5".
                result = returnCaculateEx(Result);
                result = returnCaculate(result, m_ctlGroupControl);//获取计算公式内容
                // A new, empty DataTable serves only as an evaluator. The text is parsed as a
                // DataColumn expression, and the empty filter selects no rows.
                string strResult = dt.Compute(result, "").ToString();//计算结果
                insertResult(Result, strResult);
            }
            catch { }
            // Any exception during substitution, evaluation or writing is swallowed, and the
            // result control keeps its old Text.
            return 0;
        }
        /// <summary>
        /// Replacement is plain substring text, longest variable name first. With names a1 and a10,
        /// a10 is replaced before a1, so the a1 inside a10 is not rewritten.
        /// </summary>
        private static string returnCaculate(string CaculateEx, System.Collections.Generic.List<System.Windows.Forms.Control> m_ctlGroupControl)//计算公式
        {
            string returnVlaue = CaculateEx;
            // Only answer controls take part. Result controls are never substituted, so one
            // result's computed Text does not feed another formula, and substitution uses 控件计算值
            // rather than Text.
            System.Collections.Generic.List<System.Windows.Forms.Control> m_ctlSorted = m_ctlGroupControl.FindAll(c => returnType(c) == "答题选项");
            // Sorts by descending length of the variable name, and a null name counts as length 0.
            // FindAll returns a new list, so the caller's list keeps its order.
            m_ctlSorted.Sort((a, b) => (returnCase(b) ?? "").Length.CompareTo((returnCase(a) ?? "").Length));
            foreach (System.Windows.Forms.Control m_ctl in m_ctlSorted)
            {
                if (returnType(m_ctl) == "答题选项")
                {
                    // An answer control with an empty or null variable name makes Replace throw.
                    // CaculateGroup catches that, so the result is not written.
                    returnVlaue = returnVlaue.Replace(returnCase(m_ctl), returnValue(m_ctl).ToString());
                }
            }
            return returnVlaue;
        }
        #endregion
    }
}
