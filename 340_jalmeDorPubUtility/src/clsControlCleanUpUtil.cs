/*
 * Walks a WinForms control tree and resets its leaf controls: TextBox and RichTextBox are cleared,
 * Label text and ComboBox selection are emptied, CheckBox is unchecked, and DateTimePicker is set
 * to 1900-01-01. Controls with children are only descended into and are never reset themselves.
 * Two optional filters decide which leaves are touched: clsControlCleanUpUtil_ControlPara lists
 * specific controls and is checked first, then clsControlCleanUpUtil_TypePara lists types. The
 * short overloads pass null for the filters they lack, and a null filter or a null array switches
 * that check off.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    public class clsControlCleanUpUtil
    {
        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_TypePara p_objTypePara, clsControlCleanUpUtil_ControlPara p_objControlPara)
        {
            // A null root or a root without children does nothing, and the root itself is never
            // reset.
            if (p_ctlControl == null || p_ctlControl.Controls.Count == 0)
                return;

            bool blnIsExecute = false;
            bool blnIsFound = false;

            foreach (Control ctlCurrent in p_ctlControl.Controls)
            {
                // Any control with children, such as a panel or group box, is recursed into with
                // the same filters and is not itself a target.
                if (ctlCurrent.Controls.Count > 0)
                {
                    m_mthCleanUp(ctlCurrent, p_objTypePara, p_objControlPara);
                }
                else
                {
                    // Each leaf starts as a target; both flags are reset for every control because
                    // they are shared across the loop.
                    blnIsExecute = true;
                    blnIsFound = false;

                    // 优先处理指定控件
                    // 要处理的控件
                    if (p_objControlPara != null)
                    {
                        // A control in the do list is reset whatever the type filter says, because
                        // finding it skips the type checks.
                        if (p_objControlPara.m_ObjDoControlArr != null && p_objControlPara.m_ObjDoControlArr.Length > 0)
                        {
                            for (int i = 0; i < p_objControlPara.m_ObjDoControlArr.Length; i++)
                            {
                                if (ctlCurrent == p_objControlPara.m_ObjDoControlArr[i])
                                {
                                    blnIsFound = true;
                                    break;
                                }
                            }
                        }

                        // 不用处理的控件
                        if (!blnIsFound)
                        {
                            // The undo list is checked only when the control was not in the do
                            // list, so a control that appears in both lists is reset.
                            if (p_objControlPara.m_ObjUndoControlArr != null && p_objControlPara.m_ObjUndoControlArr.Length > 0)
                            {
                                for (int i = 0; i < p_objControlPara.m_ObjUndoControlArr.Length; i++)
                                {
                                    if (ctlCurrent == p_objControlPara.m_ObjUndoControlArr[i])
                                    {
                                        blnIsExecute = false;
                                        blnIsFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // 按控件类型进行处理
                    if (!blnIsFound && p_objTypePara != null)
                    {
                        // With a do-type list, the leaf is reset only if its type name is in that
                        // list. blnIsFound is then set either way, so the undo-type list is used
                        // only when no do-type list is given.
                        if (p_objTypePara.m_ObjDoTypeArr != null && p_objTypePara.m_ObjDoTypeArr.Length > 0)
                        {
                            for (int i = 0; i < p_objTypePara.m_ObjDoTypeArr.Length; i++)
                            {
                                // Types match by short Name and not by Type identity, so a
                                // subclass with its own name does not match, and same-named types
                                // from different namespaces do.
                                if (ctlCurrent.GetType().Name == p_objTypePara.m_ObjDoTypeArr[i].Name)
                                {
                                    blnIsExecute = true;
                                    break;
                                }
                                else
                                {
                                    blnIsExecute = false;
                                }
                            }

                            blnIsFound = true;
                        }

                        if (!blnIsFound && p_objTypePara.m_ObjUndoTypeArr != null && p_objTypePara.m_ObjUndoTypeArr.Length > 0)
                        {
                            for (int i = 0; i < p_objTypePara.m_ObjUndoTypeArr.Length; i++)
                            {
                                if (ctlCurrent.GetType().Name == p_objTypePara.m_ObjUndoTypeArr[i].Name)
                                {
                                    blnIsExecute = false;
                                    blnIsFound = true;
                                    break;
                                }
                            }
                        }
                    }

                    // 主要处理
                    if (blnIsExecute)
                    {
                        // Only these six exact type names are reset; a derived control with a
                        // different name is left as is even when it passed the filters.
                        if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.TextBox).Name)
                        {
                            ((TextBox)ctlCurrent).Clear();
                        }
                        else if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.RichTextBox).Name)
                        {
                            ((RichTextBox)ctlCurrent).Clear();
                        }
                        else if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.Label).Name)
                        {
                            ((Label)ctlCurrent).Text = null;
                        }
                        else if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.ComboBox).Name)
                        {
                            ((ComboBox)ctlCurrent).SelectedItem = null;
                        }
                        else if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.CheckBox).Name)
                        {
                            ((CheckBox)ctlCurrent).Checked = false;
                        }
                        else if (ctlCurrent.GetType().Name == typeof(System.Windows.Forms.DateTimePicker).Name)
                        {
                            ((DateTimePicker)ctlCurrent).Value = DateTime.Parse("1900-01-01 00:00:00");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no filters, every leaf of a supported type is reset.
        /// </summary>
        public void m_mthCleanUp(Control p_ctlControl)
        {
            this.m_mthCleanUp(p_ctlControl, null, null);
        }

        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_ControlPara p_objControlPara)
        {
            this.m_mthCleanUp(p_ctlControl, null, p_objControlPara);
        }

        public void m_mthCleanUp(Control p_ctlControl, clsControlCleanUpUtil_TypePara p_objTypePara)
        {
            this.m_mthCleanUp(p_ctlControl, p_objTypePara, null);
        }
    }

    /// <summary>
    /// Type filter. m_ObjDoTypeArr limits resetting to the listed types; m_ObjUndoTypeArr excludes
    /// the listed types and is used only when the do array is null or empty. Either array may be
    /// null.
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
            this.m_objDoTypeArr = p_objDoTypeArr;
            this.m_objUndoTypeArr = p_objUndoTypeArr;
        }
    }

    /// <summary>
    /// Filter for specific instances, compared by reference. m_ObjDoControlArr forces a reset and
    /// m_ObjUndoControlArr prevents one; either array may be null.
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

        public clsControlCleanUpUtil_ControlPara(Control[] p_objDoControlArr, Control[] p_objUndoControlArr)
        {
            this.m_objDoControlArr = p_objDoControlArr;
            this.m_objUndoControlArr = p_objUndoControlArr;
        }
    }
}
