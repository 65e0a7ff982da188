/*
 * Manages a table of form registrations (form name, namespace, class and DLL) bound to a grid,
 * keeping add, modify, delete and keyword search in step with the database through the domain
 * object. It can also load a registered DLL from the application folder, create the named Form or
 * UserControl by reflection, walk its control tree and save each control that carries an
 * AccessibleDescription as a template element. m_lngGetFormInfo must run first because the other
 * grid methods use m_dtFormInfo, and Set_GUI_Apperance must run before any method that reaches the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunitySystem
{
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.Base.Global.Info;
    using System.Reflection;
    using jalmeDor.Base.Control;

    internal class clsCtl_TemplateRelation : clsController_Base
    {
        //声明窗体接口
        private frmTemplateRelation m_objViewer;
        private clsDcl_TemplateRelation m_objDomain = null;
        /// <summary>
        /// Registration table loaded by m_lngGetFormInfo and bound to m_dgvFormInfo; later edits
        /// change its rows locally instead of reloading.
        /// </summary>
        private DataTable m_dtFormInfo = null;

        public clsCtl_TemplateRelation()
        {
            m_objDomain = new clsDcl_TemplateRelation();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmTemplateRelation)frmMDI_Child_Base_in;
        }

        internal void m_lngGetFormInfo()
        {
            long m_lngRes = m_objDomain.m_lngGetFormInfo(out m_dtFormInfo);
            if (m_lngRes > 0)
            {
                m_objViewer.m_dgvFormInfo.DataSource = m_dtFormInfo;                
            }
            else
            {
                MessageBox.Show("获取表单信息失败！", "提示");
            }
        }

        internal void m_lngAddFormInfo(clsTemplateRelation_VO p_objVO)
        {
            long p_lngSeqID = -1;
            // A row is appended locally only when both the result and the new sequence id are
            // positive, and the grid's Tag keeps that new id.
            long m_lngRes = m_objDomain.m_lngAddFormInfo(p_objVO, out p_lngSeqID);
            if (m_lngRes > 0 && p_lngSeqID > 0)
            {
                m_objViewer.m_dgvFormInfo.Tag = p_lngSeqID;
                DataRow dr = m_dtFormInfo.NewRow();
                dr["seqid_int"] = p_lngSeqID;
                dr["formname_vchr"] = p_objVO.m_strFormName;
                dr["namespace_vchr"] = p_objVO.m_strNameSpace;
                dr["classname_vchr"] = p_objVO.m_strClassName;
                dr["dllname_vchr"] = p_objVO.m_strDLLName;
                m_dtFormInfo.Rows.Add(dr);

                MessageBox.Show("保存成功！", "提示");
            }
            else
            {
                MessageBox.Show("保存失败！", "提示");
            }
        }

        internal void m_lngModifyFormInfo(clsTemplateRelation_VO p_objVO)
        {
            // A grid row must be selected, since its bound row receives the new values.
            long m_lngRes = m_objDomain.m_lngModifyFormInfo(p_objVO);
            if (m_lngRes > 0)
            {
                // The table row is taken from the selected grid row's bound item, so it stays
                // correct when the grid is sorted or filtered.
                DataRow drSelected = ((DataRowView)m_objViewer.m_dgvFormInfo.SelectedRows[0].DataBoundItem).Row;
                drSelected["formname_vchr"] = p_objVO.m_strFormName;
                drSelected["namespace_vchr"] = p_objVO.m_strNameSpace;
                drSelected["classname_vchr"] = p_objVO.m_strClassName;
                drSelected["dllname_vchr"] = p_objVO.m_strDLLName;

                MessageBox.Show("保存成功！", "提示");
            }
            else
            {
                MessageBox.Show("保存失败！", "提示");
            }
        }

        internal void m_lngDelFormInfo(long p_lngSeqID)
        {
            // The logged-in employee id is passed along with the deleted id.
            long m_lngRes = m_objDomain.m_lngDelFormInfo(p_lngSeqID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
            if (m_lngRes > 0)
            {
                // Same row lookup as in m_lngModifyFormInfo.
                m_dtFormInfo.Rows.Remove(((DataRowView)m_objViewer.m_dgvFormInfo.SelectedRows[0].DataBoundItem).Row);
                // Clears the edit fields on the form after the row is removed.
                m_objViewer.m_mthClear();
                MessageBox.Show("删除成功！", "提示");
            }
            else
            {
                MessageBox.Show("删除失败！", "提示");
            }
        }

        internal long m_lngOpenFormAndInitElement(clsTemplateRelation_VO p_objFormInfo)
        {
            // Stays 0 when the record is null, when loading or creation throws, when the object is
            // neither a Form nor a UserControl, or when no element is found.
            long m_lngRes = 0;
            if (p_objFormInfo != null)
            {
                // The full type name joins namespace and class, for example namespace A.B and
                // class frmX give A.B.frmX.
                String p_strFormName = p_objFormInfo.m_strNameSpace + "." + p_objFormInfo.m_strClassName;
                try
                {
                    //创建调用环境                    
                    Assembly oStringTemp = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\" + p_objFormInfo.m_strDLLName);
                    //根据名称，调用构造函数创建一个实例                    
                    Object objTemp = oStringTemp.CreateInstance(p_strFormName);

                    if (objTemp is Form)
                    {
                        Form p_frmSelectForm = objTemp as Form;
                        if (p_frmSelectForm != null)
                        {
                            m_lngRes = m_lngSaveFormElement(p_frmSelectForm);
                        }
                    }
                    else if (objTemp is UserControl)
                    {
                        UserControl p_objUserControl = objTemp as UserControl;
                        if (p_objUserControl != null)
                        {
                            m_lngRes = m_lngSaveFormElement(p_objUserControl);
                        }
                    }
                }
                catch (Exception)
                {
                    m_lngRes = 0;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 保存界面元素
        /// </summary>
        /// <param name="p_frmSelectForm">窗体对象</param>
        private long m_lngSaveFormElement(Form p_frmSelectForm)
        {
            long p_lngRes = 0;

            List<clsTemplateControlInfo_VO> p_objItems = new List<clsTemplateControlInfo_VO>();

            // Only the children are walked; the form itself is never recorded, and its Name
            // becomes the form id of every element.
            for (int i = 0; i < p_frmSelectForm.Controls.Count; i++)
            {
                //使用递归调用逐一获取所有内置的表体控件中的元素
                m_mthRecursionGetFormElement(p_frmSelectForm.Name, p_frmSelectForm.Controls[i], ref p_objItems);
            }

            // Nothing is sent when no element was found, so the result stays 0.
            if (p_objItems.Count > 0)
            {
                p_lngRes = m_objDomain.m_lngSaveFormElement(p_objItems.ToArray());
            }

            return p_lngRes;
        }

        /// <summary>
        /// 保存界面元素
        /// </summary>
        /// <param name="p_objUserControl">自定义控件对象</param>
        private long m_lngSaveFormElement(UserControl p_objUserControl)
        {
            long p_lngRes = 0;

            List<clsTemplateControlInfo_VO> p_objItems = new List<clsTemplateControlInfo_VO>();

            for (int i = 0; i < p_objUserControl.Controls.Count; i++)
            {
                //使用递归调用逐一获取所有内置的表体控件中的元素
                m_mthRecursionGetFormElement(p_objUserControl.Name, p_objUserControl.Controls[i], ref p_objItems);
            }

            if (p_objItems.Count > 0)
            {
                p_lngRes = m_objDomain.m_lngSaveFormElement(p_objItems.ToArray());
            }

            return p_lngRes;
        }

        /// <summary>
        /// 递归获取窗体内的模板占位控件对象
        /// </summary>
        /// <param name="p_strFormID">窗体实例ID</param>
        /// <param name="p_ctlContent">当前窗体元素对象</param>
        /// <param name="p_objItems">模板元素信息结合对象</param>
        private void m_mthRecursionGetFormElement(string p_strFormID, Control p_ctlContent, ref List<clsTemplateControlInfo_VO> p_objItems)
        {
            // A control counts as a leaf when it has no children or implements
            // ICustomValueControl, and a control whose type name is ctlComboBox counts as a leaf
            // even with children. Leaves are recorded only with a non-empty AccessibleDescription;
            // every other control is descended into, so a panel with a description is skipped but
            // its children are examined.
            if (!(p_ctlContent.HasChildren && !(p_ctlContent is ICustomValueControl)) || (p_ctlContent.GetType().Name == "ctlComboBox"))
            {
                if (!string.IsNullOrEmpty(p_ctlContent.AccessibleDescription))
                {
                    clsTemplateControlInfo_VO objItem = new clsTemplateControlInfo_VO();
                    objItem.m_strFormName = p_strFormID;
                    objItem.m_strControlName = p_ctlContent.Name;
                    objItem.m_strControlDesc = p_ctlContent.AccessibleDescription;
                    // TabIndex is relative to the control's own container, so controls in
                    // different containers can share an order number.
                    objItem.m_intOrderNO = p_ctlContent.TabIndex;
                    // Plain controls and string-valued custom controls are marked templatable;
                    // other ICustomValueControl types keep the default value.
                    if (p_ctlContent is ICustomValueControl<string> || !(p_ctlContent is ICustomValueControl)) 
                        objItem.m_blnCanTemplate = true;
                    p_objItems.Add(objItem);
                }
            }
            else
            {
                for (int i = 0; i < p_ctlContent.Controls.Count; i++)
                {
                    m_mthRecursionGetFormElement(p_strFormID, p_ctlContent.Controls[i], ref p_objItems);
                }
            }
        }
        internal void m_mthSearchForm(string p_strKeyWords)
        {
            // The grid is bound to the table, so filtering its DefaultView narrows the grid to
            // form names containing the keywords.
            m_dtFormInfo.DefaultView.RowFilter = "formname_vchr like '%" + m_strEscapeLikeValue(p_strKeyWords) + "%'";
        }

        /// <summary>
        /// Wraps *, %, [ and ] in brackets so the filter's LIKE treats them literally, and doubles
        /// single quotes; for example 50% becomes 50[%], and null becomes an empty string that
        /// matches every row.
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            if (p_strValue == null) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in p_strValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
