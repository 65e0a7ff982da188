/*
 * Clears the values of leaf controls under a container by walking child controls recursively, so
 * controls nested in panels and group boxes are reached. A control that has children of its own is
 * never cleared itself; only its descendants are visited. Whether a leaf is cleared is decided
 * first by the explicit control lists, then by the type lists, and it is cleared when neither
 * decides. The two parameter classes only hold those lists, and the short overloads pass null for
 * whichever list is not supplied.
 */
using System;
using System.Windows.Forms;

namespace com.obsania.Utility
{
    public class clsControlCleanUpUtil
    {
        /// <summary>
        /// For each leaf, blnIsControlDo records that some list has already settled the outcome,
        /// and blnIsDo holds that outcome. Controls are compared by reference and types by their
        /// short Name, so two types with the same name in different namespaces count as equal.
        /// </summary>
        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_TypePara p_objTypePara, clsControlCleanUpUtil_ControlPara p_objControlPara)
        {
            // A null or childless container does nothing, which is also where the recursion stops.
            if (p_ctlControl == null || p_ctlControl.Controls.Count == 0)
                return;

            bool blnIsDo = false;
            bool blnIsControlDo = false;
            foreach (Control objChildControl in p_ctlControl.Controls)
            {
                // A container recurses with the same parameters and is then skipped, so a CheckBox
                // inside a GroupBox is reset but the GroupBox itself is never touched.
                if (objChildControl.Controls.Count > 0)
                {
                    m_mthCleanUp(objChildControl, p_objTypePara, p_objControlPara);
                    continue;
                }
                else
                {
                    // Both flags are reset for every leaf; otherwise the previous leaf's decision
                    // would carry over.
                    blnIsDo = true;
                    blnIsControlDo = false;
                    if (p_objControlPara != null)
                    {
                        if (p_objControlPara.m_ObjDoControlArr != null && p_objControlPara.m_ObjDoControlArr.Length>0)
                        { 
                            for(int i=0;i<p_objControlPara.m_ObjDoControlArr.Length;i++)
                            {
                                if(objChildControl==p_objControlPara.m_ObjDoControlArr[i])
                                {
                                    blnIsControlDo=true;
                                    break;
                                }
                            }
                        }

                        // The undo list is consulted only when the do list did not match, so a
                        // control present in both lists is cleared.
                        if(!blnIsControlDo)
                            if (p_objControlPara.m_ObjUndoControlArr != null && p_objControlPara.m_ObjUndoControlArr.Length > 0)
                            {
                                for (int i = 0; i < p_objControlPara.m_ObjUndoControlArr.Length; i++)
                                {
                                    if (objChildControl == p_objControlPara.m_ObjUndoControlArr[i])
                                    {
                                        blnIsDo = false;
                                        blnIsControlDo = true;
                                        break;
                                    }
                                }
                            }
                    }

                    // Type lists apply only when no control list matched, so an explicit control
                    // entry always overrides a type rule.
                    if (!blnIsControlDo && p_objTypePara != null)
                    {
                        // A non-empty do-type list acts as a whitelist. A non-matching pass sets
                        // blnIsDo to false, and the decision is then fixed, so the undo-type list
                        // is ignored. Example: with do types {TextBox} and a Label leaf, the loop
                        // ends with false and the Label keeps its text.
                        if (p_objTypePara.m_ObjDoTypeArr != null && p_objTypePara.m_ObjDoTypeArr.Length > 0)
                        {
                            for (int i = 0; i < p_objTypePara.m_ObjDoTypeArr.Length; i++)
                            {
                                if (objChildControl.GetType().Name == p_objTypePara.m_ObjDoTypeArr[i].Name)
                                {
                                    blnIsDo = true;
                                    break;
                                }
                                blnIsDo = false;
                            }
                            blnIsControlDo = true;
                        }

                        // This is reached only when there is no do-type list; the undo-type list
                        // then excludes types from the default of clearing.
                        if (!blnIsControlDo)
                            if (p_objTypePara.m_ObjUndoTypeArr != null && p_objTypePara.m_ObjUndoTypeArr.Length > 0)
                            {
                                for (int i = 0; i < p_objTypePara.m_ObjUndoTypeArr.Length; i++)
                                {
                                    if (objChildControl.GetType().Name == p_objTypePara.m_ObjUndoTypeArr[i].Name)
                                    {
                                        blnIsDo = false;
                                        blnIsControlDo = true;
                                        break;
                                    }
                                }
                            }
                    }

                    // The reset is chosen by exact runtime type name. A subclass of TextBox, or
                    // any type not listed here, is left unchanged even when blnIsDo is true.
                    if (blnIsDo)
                    {
                        if (objChildControl.GetType().Name == typeof(TextBox).Name)
                        {
                            ((TextBox)objChildControl).Clear();
                        }
                        else if (objChildControl.GetType().Name == typeof(RichTextBox).Name)
                        {   
                            ((RichTextBox)objChildControl).Clear();
                        }

                        else if (objChildControl.GetType().Name == typeof(Label).Name)
                        {
                            ((Label)objChildControl).Text = null;
                        }

                        else if (objChildControl.GetType().Name == typeof(ComboBox).Name)
                        {
                            ((ComboBox)objChildControl).SelectedItem = null;
                        }
                        else if (objChildControl.GetType().Name == typeof(CheckBox).Name)
                        {
                            ((CheckBox)objChildControl).Checked = false;
                        }
                        else if (objChildControl.GetType().Name == typeof(DateTimePicker).Name)
                        {
                            ((DateTimePicker)objChildControl).Value = System.DateTime.Parse("1900-01-01 00:00:00");
                        }
                    }

                }
            }
        }
        public void m_mthCleanUp(Control p_ctlControl)
        {
            m_mthCleanUp(p_ctlControl,null,null);
        }
        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_ControlPara p_objControlPara)
        {
            m_mthCleanUp(p_ctlControl, null, p_objControlPara);
        }
        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_TypePara p_objTypePara)
        {
            m_mthCleanUp(p_ctlControl, p_objTypePara, null);
        }
    }

    /// <summary>
    /// Holds the do and undo type lists; a null or empty array means that list is not applied.
    /// </summary>
    public class clsControlCleanUpUtil_TypePara
    {
        private Type[] m_objDoTypeArr;
        private Type[] m_objUndoTypeArr;

        public Type[] m_ObjDoTypeArr
        {
            get { return m_objDoTypeArr; }
        }

        public Type[] m_ObjUndoTypeArr
        {
            get { return m_objUndoTypeArr; }
        }

        public clsControlCleanUpUtil_TypePara(Type[] p_objDoTypeArr, Type[] p_objUndoTypeArr)
        {
            m_objDoTypeArr = p_objDoTypeArr;
            m_objUndoTypeArr = p_objUndoTypeArr;
        }
    }

    /// <summary>
    /// Holds the do and undo control lists, matched by reference; a null or empty array is ignored.
    /// </summary>
    public class clsControlCleanUpUtil_ControlPara
    {
        private Control[] m_objDoControlArr;
        private Control[] m_objUndoControlArr;

        public Control[] m_ObjDoControlArr
        {
            get { return m_objDoControlArr; }
        }

        public Control[] m_ObjUndoControlArr
        {
            get { return m_objUndoControlArr; }
        }

        public clsControlCleanUpUtil_ControlPara(Control[] p_objDoControlArr,Control[] p_objUndoControlArr)
        {
            m_objDoControlArr = p_objDoControlArr;
            m_objUndoControlArr = p_objUndoControlArr;
        }
    }
}
