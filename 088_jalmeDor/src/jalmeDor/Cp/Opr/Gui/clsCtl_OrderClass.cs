/*
 * Drives the order-class maintenance form. It reads and writes the form's controls, hands value
 * objects to clsDcl_CpDomainOrderClass for lookup, insert, update and delete, and reloads the list
 * after each successful write. Set_GUI_Apperance must run first, because every other method
 * dereferences m_objViewer. Each row in m_lsvGroup carries its clsCpOrderClass_VO in Tag, which is
 * how ModifyListView and DelOrderClass find the selected record. ModifyListView also copies that
 * record's strCnid into m_txtCNID_VCHR, where Change reads it back. m_mthGetDept binds one
 * department table to the entry field and the search field, so its ids are what Save stores and
 * what a department search sends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;


namespace jalmeDor.Cp.Opr.Gui
{
    internal class clsCtl_OrderClass : jalmeDor.Base.Gui.clsController_Base
    {
        #region 变量
        /// <summary>
        /// Form this controller works on; it stays null until Set_GUI_Apperance is called.
        /// </summary>
        private frmOrderClass m_objViewer = null;
        /// <summary>
        /// Data-access object behind every lookup and write; it is created in the constructor, so
        /// it exists before any form is attached.
        /// </summary>
        private clsDcl_CpDomainOrderClass m_objManage;
        #endregion

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The direct cast throws if a form of another type is passed in.
            this.m_objViewer = (frmOrderClass)frmMDI_Child_Base_in;
        }

        public clsCtl_OrderClass()
        {
            m_objManage = new clsDcl_CpDomainOrderClass();
            
        }

        /// <summary>
        /// 生成拼音码
        /// </summary>
        internal void m_lngGetpywb()
        {
            // Fills the pinyin and wubi code boxes from the trimmed class name, and an empty name
            // leaves both boxes untouched. Any exception is caught and reported in a message box.
            // If the pinyin box was filled before the failure, it keeps its new value.
            try
            {
                string strTmp = m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim();
                if (strTmp.Trim().Equals(""))
                {
                    return;
                }
                jalmeDor.Pub.Utility.clsCreateChinaCode objChinaCode = new jalmeDor.Pub.Utility.clsCreateChinaCode();
                m_objViewer.m_txtUSERCODE_CHR.Text = objChinaCode.m_strCreateChinaPinyinCode(strTmp);
                m_objViewer.txt_WBCODE.Text = objChinaCode.m_strCreateChinaWubiCode(strTmp);
            }
            catch
            {
                MessageBox.Show("生成生成拼音码出错，请不要用英文字母", "jalmedor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        public void AddNewItem()
        {
            // Resets the entry fields for a new record and puts the cursor in the name box; Save,
            // Change and DelOrderClass call it after a successful write.
            m_objViewer.m_txtGROUPNAME_VCHR.Text = "";

            m_objViewer.m_txtMEMO_VCHR.Text = "";
            
            // An index of -1 leaves the validity combo with no selection, so a Save right after
            // this stores -1 unless the user picks an item, and the list then shows the row as
            // invalid.
            m_objViewer.m_cboValid.SelectedIndex = -1;

            m_objViewer.m_txtUSERCODE_CHR.Text = "";

            m_objViewer.m_txtGROUPNAME_VCHR.Focus();

            // Both the bound value and the visible text of the department field are cleared, the
            // text through the control's TextBox base.
            this.m_objViewer.m_txtDeptName.SelectedValue = "";
            ((TextBox)this.m_objViewer.m_txtDeptName).Text = "";
        }

        public void Save()
        {
            //检验
            if (m_objViewer.m_txtGROUPNAME_VCHR.Text == "")
            {
                MessageBox.Show("医嘱分类名称不能为空", "提示");

                return;
            }

            string strCmbTemp=string.Empty;
            // If reading SelectedValue throws, the duplicate check runs with an empty department
            // id.
            try
            {
                strCmbTemp = this.m_objViewer.m_txtDeptName.SelectedValue;
            }
            catch
            {
                strCmbTemp = "";
            }
            Boolean blnExists = true;
            // The trimmed name and the department id go to the duplicate check. A result of zero
            // or less is reported as a failed save. Otherwise blnExists decides whether the insert
            // may go ahead.
            long lngRes = m_objManage.m_lngCheckInvoiceNOIsUsed(m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim(), strCmbTemp, out blnExists);
            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            else
            {
                if (blnExists)
                {
                    MessageBox.Show(this.m_objViewer, "此分类名称已存在，不能重复添加！", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
            }

            //赋值
            ValueObject.clsCpOrderClass_VO objValue = new ValueObject.clsCpOrderClass_VO();
            objValue.strClassName = m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim();
            // Pinyin and wubi codes are stored trimmed and upper-cased.
            objValue.strPYCode = m_objViewer.m_txtUSERCODE_CHR.Text.Trim().ToUpper();
            objValue.strWBCode = m_objViewer.txt_WBCODE.Text.Trim().ToUpper();
            // The combo index is stored as the validity flag, and m_mthBoldListView shows only 1
            // as valid. ModifyListView puts the flag back as the index, so the combo's item order
            // defines the stored values. For example, index 0 is stored as 0, and the row is
            // listed as invalid with a red background.
            objValue.intIsValid = m_objViewer.m_cboValid.SelectedIndex;
            objValue.strRemarks = m_objViewer.m_txtMEMO_VCHR.Text.Trim();
            objValue.strAttributionDeptid = this.m_objViewer.m_txtDeptName.SelectedValue.ToString();

            // The insert runs only after both checks pass. A result of zero or less leaves the
            // form contents in place. On success the list is reloaded with the current search
            // settings, not the full list, before the form is reset.
            lngRes = m_objManage.m_lngDoAddNewOrderClass(objValue);
            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            //填充综合浏览
            m_GetListView();

            //操作成功
            MessageBox.Show(m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //添加后重新准备添加
            this.AddNewItem();

            return;
        }

        public void m_mthGetDept()
        {
            DataTable objTable = null;
            // Loads departments with an empty filter. Only when rows come back does it give the
            // entry field m_txtDeptName and the search field ctlSelectDept the same four columns
            // and the same DataTable; with no rows, neither control is configured.
            this.m_objManage.m_lngGetAllArea("", out objTable);
            if (objTable != null && objTable.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] ctls ={   new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50), 
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门", 120)                                            
                                        };
                m_objViewer.m_txtDeptName.Columns.AddRange(ctls);
                // ValueMember makes SelectedValue return deptid_chr. Save and Change store it as
                // strAttributionDeptid, and a department search sends it as its query.
                this.m_objViewer.m_txtDeptName.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtDeptName.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtDeptName.DataSource = objTable;
                this.m_objViewer.m_txtDeptName.IsEnterShow = true;

                this.m_objViewer.ctlSelectDept.Columns.AddRange(ctls);
                this.m_objViewer.ctlSelectDept.ValueMember = "deptid_chr";
                this.m_objViewer.ctlSelectDept.DisplayMember = "deptname_vchr";
                this.m_objViewer.ctlSelectDept.DataSource = objTable;
                this.m_objViewer.ctlSelectDept.IsEnterShow = true;
            }
        }

        public void m_FillListView()
        {
            //获得所有单据
            ValueObject.clsCpOrderClass_VO[] objResultArr = null;
            // Sends -1 as the search mode with an empty query, whereas m_GetListView sends the
            // m_cboFind index and the user's query.
            m_objManage.m_lngGetApplyInvoice(-1, "", out objResultArr);

            m_mthBoldListView(objResultArr);
        }


        public void m_mthBoldListView(ValueObject.clsCpOrderClass_VO[] objResultArr)
        {
            //填充ListView
            // Cleared first, so a search with no match leaves no rows of the previous fill.
            m_objViewer.m_lsvGroup.Items.Clear();
            if (objResultArr == null || objResultArr.Length == 0)
            {
                MessageBox.Show("没有查找到任何项目，请重新选择查询", "提示");
                return;
            }

            for (int i = 0; i < objResultArr.Length; i++)
            {
                ValueObject.clsCpOrderClass_VO objInfo = objResultArr[i];

                // Sub-items are added in the order name, pinyin code, wubi code, validity,
                // remarks, department name, so the list's columns have to follow that order.
                ListViewItem objItem = new ListViewItem(objInfo.strClassName);
                objItem.SubItems.Add(objInfo.strPYCode);
                objItem.SubItems.Add(objInfo.strWBCode);

                //处理有效状态
                if (objInfo.intIsValid == 1)
                {
                    objItem.SubItems.Add("有效");
                }
                else
                {
                    objItem.SubItems.Add("无效");
                    objItem.BackColor = Color.Red;
                }

                objItem.SubItems.Add(objInfo.strRemarks);
                objItem.SubItems.Add(objInfo.strDeptName);
                // Tag keeps the whole value object, so ModifyListView and DelOrderClass can read
                // strCnid and the other fields without another lookup.
                objItem.Tag = objInfo;
                m_objViewer.m_lsvGroup.Items.Add(objItem);
            }

            return;    
        }

        public void m_GetListView()
        {
            //获得所有单据
            ValueObject.clsCpOrderClass_VO[] objResultArr = null;

            string strQuery = this.m_objViewer.m_txtQuery.Text.Trim();
            // The m_cboFind index is passed on unchanged as the search mode. For index 4 the query
            // is the deptid_chr chosen in ctlSelectDept; for index 0 it is the trimmed text of
            // m_txtQuery.
            if (this.m_objViewer.m_cboFind.SelectedIndex == 4)
            {
                strQuery = this.m_objViewer.ctlSelectDept.SelectedValue;
            }
            m_objManage.m_lngGetApplyInvoice(m_objViewer.m_cboFind.SelectedIndex, strQuery, out objResultArr);

            m_mthBoldListView(objResultArr);

            return;
        }


        public void Change()
        {
            //检验
            if (m_objViewer.m_txtGROUPNAME_VCHR.Text == "")
            {
                MessageBox.Show("医嘱分类名称不能为空", "提示");
                return;
            }

            long lngRes = 0;

            // Builds the same value object as Save plus strCnid from m_txtCNID_VCHR, which
            // ModifyListView fills. Unlike Save, there is no duplicate-name check before the
            // update.
            ValueObject.clsCpOrderClass_VO objValue = new ValueObject.clsCpOrderClass_VO();
            objValue.strClassName = m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim();
            objValue.strPYCode = m_objViewer.m_txtUSERCODE_CHR.Text.Trim().ToUpper();
            objValue.strWBCode = m_objViewer.txt_WBCODE.Text.Trim().ToUpper();
            objValue.intIsValid = m_objViewer.m_cboValid.SelectedIndex;
            objValue.strRemarks = m_objViewer.m_txtMEMO_VCHR.Text.Trim();
            objValue.strAttributionDeptid = this.m_objViewer.m_txtDeptName.SelectedValue.ToString();
            objValue.strCnid = m_objViewer.m_txtCNID_VCHR.Text.Trim();

            // A result of zero or less is reported as a failed save. On success the list is
            // reloaded and the form reset, as in Save.
            lngRes = m_objManage.m_lngDoChangeOrderClass(objValue);
            if (lngRes <= 0)
            {
                MessageBox.Show(m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            //填充综合浏览
            m_GetListView();

            //操作成功
            MessageBox.Show(m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //添加后重新准备添加
            this.AddNewItem();
            
            return;
        }

        public void ModifyListView()
        {
            // Only the first selected row is loaded; with nothing selected the method returns
            // without a message.
            int intCount = m_objViewer.m_lsvGroup.SelectedItems.Count;
            if (intCount == 0)
            {
                return;
            }

            //对象分析
            Cp.ValueObject.clsCpOrderClass_VO objInfo = (Cp.ValueObject.clsCpOrderClass_VO)m_objViewer.m_lsvGroup.SelectedItems[0].Tag;
            if (objInfo != null)
            {
                // Change sends strCnid as the record id, so a row without it cannot be edited.
                if (string.IsNullOrEmpty(objInfo.strCnid))
                {
                    MessageBox.Show("获取医嘱分类流水id失败，无法修改", "提示");
                    return;
                }

                m_objViewer.m_txtCNID_VCHR.Text = objInfo.strCnid;
                m_objViewer.m_txtGROUPNAME_VCHR.Text = objInfo.strClassName;
                m_objViewer.m_txtUSERCODE_CHR.Text = objInfo.strPYCode;
                m_objViewer.txt_WBCODE.Text = objInfo.strWBCode;
                // The stored validity flag is written back as the combo index, the reverse of what
                // Save does.
                m_objViewer.m_cboValid.SelectedIndex = objInfo.intIsValid;
                // The department id becomes the bound value, and the row's department name becomes
                // the visible text.
                m_objViewer.m_txtDeptName.SelectedValue = objInfo.strAttributionDeptid;
                ((TextBox)m_objViewer.m_txtDeptName).Text = objInfo.strDeptName;
                m_objViewer.m_txtMEMO_VCHR.Text = objInfo.strRemarks;
            }
            else
            {
                MessageBox.Show("获取医嘱分类失败，无法修改", "提示");
            }
        }

        public void DelOrderClass()
        {
            // Deletes the first selected row's record after the user answers Yes to the
            // confirmation. A row without a value object or without strCnid gets the
            // nothing-to-delete message instead.
            int intCount = this.m_objViewer.m_lsvGroup.SelectedItems.Count;
            if (intCount == 0)
            {
                return;
            }

            //对象分析
            Cp.ValueObject.clsCpOrderClass_VO objInfo = (Cp.ValueObject.clsCpOrderClass_VO)m_objViewer.m_lsvGroup.SelectedItems[0].Tag;
            if (objInfo != null && !string.IsNullOrEmpty(objInfo.strCnid))
            {
                if (MessageBox.Show("确定要删除 【" + objInfo.strClassName + "】医嘱分类？？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    long intResult = 0;

                    // The whole value object goes to the data layer. A result of zero or less is
                    // reported as a failed delete, and the list is not reloaded.
                    intResult = this.m_objManage.m_lngDoDelOrderClass(objInfo);

                    if (intResult <= 0)
                    {
                        MessageBox.Show(this.m_objViewer, "删除失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Reloads with the current search settings so the deleted row disappears, then
                    // clears the form.
                    this.m_GetListView();

                    MessageBox.Show(this.m_objViewer, "删除成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.AddNewItem();
                }
            }
            else
            {
                MessageBox.Show("没有可删除项，请重新选择！！！", "提示");
                return;
            }
        }
    }
}
