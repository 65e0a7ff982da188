/*
 * Runs the medicine-grade form: four list views, its button handlers, and the grade edit fields.
 * listView1 holds roles, listView2 holds only enabled grades, listView4 holds every grade, and
 * listView3 holds role-to-grade links. Every list item keeps its source DataRow in Tag, and the
 * handlers read ids back from those rows rather than from the displayed text. After a successful
 * save or delete, the handler reloads only the lists the change affects. Set_GUI_Apperance must
 * run before m_mthInitComponent or any handler.
 */
using System;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Med.Base.Gui
{
    /// <summary>
    /// 药品等级管理control
    /// </summary>
    public class clsCtl_MedicineGrade:jalmeDor.Base.Gui.clsController_Base
    {
        #region 字段

        /// <summary>
        /// Assigned in Set_GUI_Apperance; every other method depends on it.
        /// </summary>
        private frmMedicineGrade m_objViewer;

        private clsDcl_MedicineGrade m_objDomain=null ;

        #endregion 

        #region 函数

        /// <summary>
        /// Loads roles, then grades, then links. Each loader clears its lists only when the query
        /// returns a positive result, so a failed query leaves the old items on screen.
        /// </summary>
        public void m_mthInitComponent()
        {
            m_mthInitRole();
            m_mthInitMedGrade();
            m_mthInitMedGradeDefRole();
        }

        public clsCtl_MedicineGrade()
        {
            m_objDomain = new clsDcl_MedicineGrade();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedicineGrade)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Each role's displayed id drops its first three characters, so "abc1234" shows as "
        /// 1234". An id shorter than three characters throws ArgumentOutOfRangeException.
        /// </summary>
        private void m_mthInitRole()
        {
            System.Data.DataTable objTable = null;
            long lngRes = m_objDomain.m_lngGetSysRole(out objTable);
            if (lngRes > 0)
            {
                m_objViewer.listView1.Items.Clear();
                System.Data.DataRow objRow = null;
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    objRow = objTable.Rows[i];
                    ListViewItem item = new ListViewItem(" " + objRow["roleid_chr"].ToString().Substring(3));
                    item.SubItems.Add(objRow["name_vchr"].ToString().Trim());
                    item.ImageIndex = 0;
                    // The full row is kept in Tag so m_mthBtnAddOnClick can read the complete
                    // roleid_chr, not the shortened display text.
                    item.Tag = objRow;
                    m_objViewer.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Both grade lists are cleared together because one query feeds both of them.
        /// </summary>
        private void m_mthInitMedGrade()
        {
            System.Data.DataTable objTable = null;
            long lngRes = m_objDomain.m_lngGetMedicineGrade(out objTable);
            if (lngRes > 0)
            {
                m_objViewer.listView2.Items.Clear();
                m_objViewer.listView4.Items.Clear();
                System.Data.DataRow objRow = null;
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    objRow = objTable.Rows[i];
                    // Only grades whose status is "1" can be picked for linking in listView2.
                    // listView4 below receives every grade whatever its status.
                    if (objRow["mgrdstatus_int"].ToString() == "1")
                    {
                        ListViewItem itemTemp1 = new ListViewItem(" " + objRow["mgrdcode_vchr"].ToString().Trim());
                        itemTemp1.SubItems.Add(objRow["mgrdname_vchr"].ToString().Trim());
                        itemTemp1.ImageIndex = 2;
                        itemTemp1.Tag = objRow;
                        m_objViewer.listView2.Items.Add(itemTemp1);
                    }
                    
                    // Unlike listView2, this first column has no leading space.
                    // m_mthBtnMedDeleteOnClick depends on that when it matches the typed code
                    // exactly.
                    ListViewItem item = new ListViewItem(objRow["mgrdcode_vchr"].ToString().Trim());
                    item.SubItems.Add(objRow["mgrdname_vchr"].ToString().Trim());
                    // Status "1" is shown as 启用; any other value, including an empty field, is
                    // shown as 停用.
                    item.SubItems.Add(objRow["mgrdstatus_int"].ToString()=="1"? "启用"  :  "停用");
                    item.SubItems.Add(objRow["mgrdnote_vchr"].ToString().Trim());
                    item.Tag = objRow;
                    m_objViewer.listView4.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Link rows are numbered from 1 in the first column. A row repeats the role id and name
        /// only when its role differs from the previous row's.
        /// </summary>
        private void m_mthInitMedGradeDefRole()
        {
            System.Data.DataTable objTable = null;
            long lngRes = m_objDomain.m_lngGetMedGradDefRoleInfo(out objTable);
            if (lngRes > 0)
            {
                m_objViewer.listView3.Items.Clear();
                System.Data.DataRow objRow = null;
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    objRow = objTable.Rows[i];
                    ListViewItem itemTemp = new ListViewItem(" " + Convert.ToString(i+1));
                    if (i > 0)
                    {
                        // For roles A, A, B, rows 1 and 3 show their role and row 2 shows blanks.
                        // This grouping only reads well when the query returns each role's rows
                        // next to each other.
                        if (objTable.Rows[i]["roleid_chr"].ToString() == objTable.Rows[i - 1]["roleid_chr"].ToString())
                        {
                            itemTemp.SubItems.Add("");
                            itemTemp.SubItems.Add("");
                        }
                        else
                        {
                            itemTemp.SubItems.Add(objRow["roleid_chr"].ToString().Substring(3));
                            itemTemp.SubItems.Add(objRow["name_vchr"].ToString());
                        }
                    }
                    else
                    {
                        itemTemp.SubItems.Add(objRow["roleid_chr"].ToString().Substring(3));
                        itemTemp.SubItems.Add(objRow["name_vchr"].ToString().Trim());
                    }
                    itemTemp.SubItems.Add(objRow["mgrdcode_vchr"].ToString().Trim());
                    itemTemp.SubItems.Add(objRow["mgrdname_vchr"].ToString().Trim());
                    itemTemp.ImageIndex = 3;
                    itemTemp.Tag = objRow;
                    m_objViewer.listView3.Items.Add(itemTemp);
                }
            }
        }

        /// <summary>
        /// “>>”--->保存信息
        /// </summary>
        public void m_mthBtnAddOnClick()
        {
            // Needs one role and at least one grade selected. If several roles are selected, only
            // the first is used.
            if (m_objViewer.listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择角色。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (m_objViewer.listView2.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择药品等级。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            System.Collections.ArrayList results = new System.Collections.ArrayList();
            // Reads the role id from the row in Tag, so the id includes the three characters the
            // display drops.
            string strRoleID = ((System.Data.DataRow)m_objViewer.listView1.SelectedItems[0].Tag)["roleid_chr"].ToString();
            string strMgrdCode = "";
            for (int i = 0; i < m_objViewer.listView2.SelectedItems.Count; i++)
            {
                strMgrdCode = ((System.Data.DataRow)m_objViewer.listView2.SelectedItems[i].Tag)["mgrdcode_vchr"].ToString();
                bool blnHad = false;
                // Skips any selected grade whose role-and-grade pair already appears in listView3.
                // For example, if three grades are selected and one is already linked, two value
                // objects are sent.
                for (int n = 0; n < m_objViewer.listView3.Items.Count; n++)
                {
                    System.Data.DataRow objRow = (System.Data.DataRow)m_objViewer.listView3.Items[n].Tag;
                    if (objRow["roleid_chr"].ToString() == strRoleID && objRow["mgrdcode_vchr"].ToString() == strMgrdCode)
                    {
                        blnHad = true;
                        break;
                    }
                }
                if (!blnHad)
                {
                    jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO item = new jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO();
                    item.m_strRoleID = strRoleID;
                    item.m_strMedGradeCode = strMgrdCode;
                    results.Add(item);
                }
            }
            // When every selected pair already exists, the user is warned and no domain call is
            // made.
            if (results.Count == 0)
            {
                MessageBox.Show("所选项目已添加！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Copies the untyped ArrayList into the typed array that m_lngAddMedGradeDefRole
                // takes.
                jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[] objValue = new jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[results.Count];
                for (int i = 0; i < results.Count; i++)
                {
                    objValue[i] = (jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO)results[i];
                }
                long lngRes = m_objDomain.m_lngAddMedGradeDefRole(objValue);
                if (lngRes > 0)
                {
                    // Only the link list is reloaded; roles and grades do not change here.
                    m_mthInitMedGradeDefRole();
                    MessageBox.Show("设置药品等级与角色关系成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("设置药品等级与角色关系失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }

        /// <summary>
        /// “<<”
        /// </summary>
        public void m_mthBtnDeleteOnClick()
        {
            // Returns silently when there are no links at all, and prompts only when links exist
            // but none is selected.
            if (m_objViewer.listView3.Items.Count == 0)
            {
                return;
            }
            if (m_objViewer.listView3.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的药品等级与角色对应关系。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Builds one value object per selected link from the role id and grade code in its Tag
            // row. All of them go to the domain in one call.
            jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[] values = new jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[m_objViewer.listView3.SelectedItems.Count];
            for (int i = 0; i < m_objViewer.listView3.SelectedItems.Count; i++)
            {
                values[i] = new jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO();
                values[i].m_strRoleID = ((System.Data.DataRow)m_objViewer.listView3.SelectedItems[i].Tag)["roleid_chr"].ToString();
                values[i].m_strMedGradeCode = ((System.Data.DataRow)m_objViewer.listView3.SelectedItems[i].Tag)["mgrdcode_vchr"].ToString();
            }
            long lngRes = m_objDomain.m_lngDeleteMedGradeDefRole(values);
            if (lngRes > 0)
            {
                m_mthInitMedGradeDefRole();
                MessageBox.Show("删除药品等级与角色关系成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                MessageBox.Show("删除药品等级与角色关系失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }
        /// <summary>
        /// “删除”--》药品等级基本操作
        /// </summary>
        public void m_mthBtnMedDeleteOnClick()
        {
            // Deletes the grade typed in txtCode; an empty code returns with no message.
            string strCode = m_objViewer.txtCode.Text.Trim();
            if (strCode == string.Empty)
            {
                return;
            }
            bool blnHad = false;
            // Before calling the domain, the code must exactly match a first-column text in
            // listView4, which holds the trimmed codes with no padding.
            for (int i = 0; i < m_objViewer.listView4.Items.Count; i++)
            {
                if(m_objViewer.listView4.Items[i].SubItems[0].Text==strCode)
                {
                    blnHad = true;
                    break;
                }
            }
            if (!blnHad)
            {
                MessageBox.Show("当前药品等级代码在数据库中不存在。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            long lngRes = m_objDomain.m_lngDeleteMedGradeInfo(strCode);
            if (lngRes > 0)
            {
                // The link list is reloaded as well as the grade lists, so no link row is left
                // pointing at the deleted grade.
                m_mthInitMedGrade();
                m_mthInitMedGradeDefRole();
                m_mthClearText();
                MessageBox.Show("删除药品等级信息成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                MessageBox.Show("删除药品等级信息失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// “保存”--》药品等级基本操作
        /// </summary>
        public void m_mthBtnSaveOnClick()
        {
            // Code, name and status must all be filled in; the note may be empty.
            string strCode = m_objViewer.txtCode.Text.Trim();
            if (strCode == string.Empty)
            {
                MessageBox.Show("请输入等级代码。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (m_objViewer.txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入等级名称。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (m_objViewer.cboStatus.Text == string.Empty)
            {
                MessageBox.Show("请选择状态。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            jalmeDor.Med.ValueObject.clsMedicineGrade_VO objValue = new jalmeDor.Med.ValueObject.clsMedicineGrade_VO();
            objValue.m_strCode = strCode;
            objValue.m_strName = m_objViewer.txtName.Text.Trim();
            // Stores the combo's position, not its text. Since the lists show status 1 as 启用, the
            // item order in cboStatus decides which choice is saved as enabled.
            objValue.m_intStatus = m_objViewer.cboStatus.SelectedIndex;
            objValue.m_strNote = m_objViewer.txtNote.Text.Trim();
            // Inserts and edits both go through this one call with the same value object; any
            // positive result counts as success.
            long lngRes = m_objDomain.m_lngAddModifyMedGradeInfo(objValue);
            if (lngRes > 0)
            {
                m_mthInitMedGrade();
                m_mthInitMedGradeDefRole();
                m_mthClearText();
                MessageBox.Show("保存药品等级信息成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                MessageBox.Show("保存药品等级信息失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// 清除药品等级基本信息页面文本框值
        /// </summary>
        public void m_mthClearText()
        {
            // Re-enables txtCode and puts the status combo back to index 1, which a later save
            // stores as status 1.
            m_objViewer.txtCode.Enabled = true;
            m_objViewer.txtCode.Text = "";
            m_objViewer.txtName.Text = "";
            m_objViewer.cboStatus.SelectedIndex = 1;
            m_objViewer.txtNote.Text = "";
            m_objViewer.txtCode.Focus();
        }

        #endregion
    }
}
