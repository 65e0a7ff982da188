/*
 * Clears entered data from a control tree and moves signer information between signature controls
 * and clsEmrSigns_VO lists. Signer employees travel in control Tags. m_mthSetSign writes a sign's
 * employee into the matching child control's Tag and text. The two m_mthGetSign overloads read
 * employee Tags back out into new sign objects, named by the control's AccessibleDescription and
 * the form's name. Because m_mthGetSign records AccessibleDescription, m_mthSetSign finds those
 * controls again through AccessibleDescription, unless the stored name starts with "m_", in which
 * case it compares the control's Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ana.Control;
using jalmeDor.Ana.Base.Interface;

namespace jalmeDor.Ana.Base.Gui
{
    using Control = System.Windows.Forms.Control;

    public class clsControlHelper
    {        
        #region 菜单帮助类
        /// <summary>
        /// 帮助,删除从属的所有控件里的信息
        /// </summary>
        /// <param name="p_ctlControl">从属控件</param>
        public void m_mthClearAllInfo(Control p_ctlControl)
        {
            // Only the first matching branch runs; clearing Tag as well keeps m_mthGetSign from
            // reading a stale employee back as a signature.
            if (p_ctlControl is TextBoxBase)
            {
                p_ctlControl.Text = string.Empty;
                p_ctlControl.Tag = null;
            }
            else if (p_ctlControl is ListView)
            {
                (p_ctlControl as ListView).Items.Clear();
            }
            else if(p_ctlControl is ComboBox)
            {
                ComboBox combo = p_ctlControl as ComboBox;
                // Only DropDownList combos are reset, to their first item; other styles and empty
                // lists keep their current text.
                if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    if (combo.Items.Count > 0)
                    {
                        combo.Text = combo.Items[0].ToString();
                    }
                }
            }
            else if (p_ctlControl is ctlRichTextBox)
            {
                (p_ctlControl as ctlRichTextBox).Text = string.Empty;
            }
            else if (p_ctlControl is DropListBox)
            {
                (p_ctlControl as DropListBox).Text = string.Empty;
                (p_ctlControl as DropListBox).Tag = null;
            }
            // Children are visited whichever branch matched, so passing a form or panel clears its
            // whole subtree.
            foreach (Control ctl in p_ctlControl.Controls)
            {
                this.m_mthClearAllInfo(ctl);
            }
        }
        
        /// <summary>
        /// 帮助，设置签名信息到界面的通用函数
        /// </summary>
        /// <param name="p_objSign">签名对象</param>
        /// <param name="p_ctl">要填充签名的容器</param>
        public void m_mthSetSign(clsEmrSigns_VO p_objSign, Control p_ctl)
        {
            string strName = string.Empty;
            // Only direct children of p_ctl are searched, and the break below stops at the first
            // match, so one sign fills at most one control.
            foreach (Control ctlSign in p_ctl.Controls)
            {
                if (p_objSign.controlName.StartsWith("m_"))
                {
                    strName = ctlSign.Name;
                }
                else
                {
                    strName = ctlSign.AccessibleDescription;
                }
                if (strName == p_objSign.controlName)
                {
                    if (ctlSign is TextBox)
                    {
                        ctlSign.Text = p_objSign.objEmployee.m_strLASTNAME_VCHR;
                        ctlSign.Tag = p_objSign.objEmployee;
                    }
                    else if (ctlSign is ListView)
                    {
                        ListView signList = ctlSign as ListView;
                        ListViewItem item
                            = new ListViewItem(p_objSign.objEmployee.m_strLASTNAME_VCHR);
                        item.SubItems.Add(p_objSign.objEmployee.m_strEMPID_CHR);
                        // A missing level is shown as "0" so the third column still has a value.
                        if (String.IsNullOrEmpty(p_objSign.objEmployee.m_strLEVEL_CHR))
                        {
                            item.SubItems.Add("0");
                        }
                        else
                        {
                            item.SubItems.Add(p_objSign.objEmployee.m_strLEVEL_CHR);
                        }
                        item.Tag = p_objSign.objEmployee;
                        // Rows are appended, not replaced, so setting the same sign twice adds a
                        // duplicate row; a TextBox is simply overwritten.
                        signList.Items.Add(item);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 获取病例中textbox所需的签名信息
        /// </summary>
        /// <param name="p_ctlSign"></param>
        /// <param name="p_lstSign"></param>
        public void m_mthGetSign(TextBox p_ctlSign, List<clsEmrSigns_VO> p_lstSign)
        {
            // A Tag that is null or not a clsEmrEmployeeBase_VO adds nothing to the list.
            if (p_ctlSign.Tag != null)
            {
                clsEmrEmployeeBase_VO objEmp = p_ctlSign.Tag as clsEmrEmployeeBase_VO;
                if (objEmp != null)
                {
                    clsEmrSigns_VO objSign = new clsEmrSigns_VO();
                    // FindForm needs the control to be placed on a form; the form name identifies
                    // which record the sign belongs to.
                    objSign.m_strFORMID_VCHR = p_ctlSign.FindForm().Name;
                    objSign.controlName = p_ctlSign.AccessibleDescription;
                    objSign.objEmployee = objEmp;
                    p_lstSign.Add(objSign);
                }
            }
        }

        /// <summary>
        /// 获取病例中listview所需的签名信息
        /// </summary>
        /// <param name="p_ctlSign"></param>
        /// <param name="p_lstSign"></param>
        public void m_mthGetSign(ListView p_ctlSign, List<clsEmrSigns_VO> p_lstSign)
        {
            // Each item with an employee Tag yields its own sign, and all of them share the
            // ListView's AccessibleDescription as controlName.
            foreach (ListViewItem item in p_ctlSign.Items)
            {
                if (item.Tag != null)
                {
                    clsEmrEmployeeBase_VO objEmp = item.Tag as clsEmrEmployeeBase_VO;
                    if (objEmp != null)
                    {
                        clsEmrSigns_VO objSign = new clsEmrSigns_VO();
                        objSign.m_strFORMID_VCHR = p_ctlSign.FindForm().Name;
                        objSign.controlName = p_ctlSign.AccessibleDescription;
                        objSign.objEmployee = objEmp;
                        p_lstSign.Add(objSign);
                    }
                }
            }
        }
        #endregion
    }
}
