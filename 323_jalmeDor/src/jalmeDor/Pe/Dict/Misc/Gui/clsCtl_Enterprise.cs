/*
 * Drives an enterprise maintenance form. It fills a tree with enterprises and a grid with
 * available series, and loads the selected enterprise's fields and its linked series into the
 * controls. It saves the edited values as an add or an update through the domain object, and also
 * handles deletion and clearing. Set_GUI_Apperance must run first, because every other method
 * reads controls through m_objForm. m_objVOArr, loaded by fillTreeview, is the lookup list for
 * selection, duplicate checks and next-code suggestions. m_objVO is the current record: null means
 * a save is treated as a new enterprise.
 */
using System;
using jalmeDor;
using jalmeDor.Pe.Dict.Misc.Gui;
using jalmeDor.Pe.ValueObject;
using System.Windows.Forms;
namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsCtl_Enterprise : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Domain object that performs all loading, adding, updating and deleting of enterprise and
        /// series data.
        /// </summary>
        private clsDcl_Enterprise clsDomain;
        private frmEnterprise m_objForm;
        /// <summary>
        /// Enterprises loaded by the last fillTreeview call; TreeSelect, the duplicate check and
        /// Maxitem all search this array.
        /// </summary>
        private clsEnt_VO[] m_objVOArr;
        /// <summary>
        /// Currently selected or last saved enterprise; null makes m_intSaveData take the add path.
        /// </summary>
        private clsEnt_VO m_objVO;

        public clsCtl_Enterprise()
        {
            clsDomain = new clsDcl_Enterprise();
        }
        /// <summary>
        /// 为Form赋值，并设置Form的样式。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">需设置外观的窗体。</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Later methods reach the form's controls through this cast reference, so a form of
            // another type fails here.
            m_objForm = (frmEnterprise)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化控件所有的值
        /// </summary>
        public void fillTreeview()
        {
            // Rebuilds the tree: one fixed root node, plus one child per enterprise when the
            // domain call returns a positive result.
            m_objForm.treeView1.BeginUpdate();
            m_objForm.treeView1.Nodes.Clear();
            TreeNode rootNode = new TreeNode("体检单位");
            m_objForm.treeView1.Nodes.Add(rootNode);
            rootNode.ImageIndex = 0; //使用imgList(collection)中的第幾個圖片
            if (clsDomain.m_lngGetData(out m_objVOArr) > 0)
            {
                for (int i = 0; m_objVOArr != null && i < m_objVOArr.Length; i++)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Text = m_objVOArr[i].m_strEntName.ToString();
                    // The node Name holds the enterprise code; TreeSelect and m_FindNewnodes match
                    // on it to find the record.
                    childNode.Name = m_objVOArr[i].m_strEntCode.ToString();  //记录treeview的Code
                    childNode.ImageIndex = 1; //使用imgList(collection)中的第幾個圖片
                    rootNode.Nodes.Add(childNode);
                }
            }
            m_objForm.treeView1.Nodes[0].Expand();
            m_objForm.treeView1.EndUpdate();
        }
        /// <summary>
        /// 初始化数据源列表
        /// </summary>
        public void FillSeries()
        {
            // Each row holds two flag cells ("T"/"F"), then code, name and class code; the series
            // object is kept in the row Tag for TreeSelect and saving.
            m_objForm.dgvSeries.Rows.Clear();
            clsEnt_Series[] m_objArr;
            if (clsDomain.m_lngGetItemseries(out m_objArr) > 0)
            {
                if (m_objArr != null && m_objArr.Length > 0)
                {
                    string[] strsub = new string[5];
                    for (int i = 0; i < m_objArr.Length; i++)
                    {
                        strsub[0] = "F";
                        strsub[1] = "F";
                        strsub[2] = m_objArr[i].m_strSerCode;
                        strsub[3] = m_objArr[i].m_strSerName;
                        strsub[4] = m_objArr[i].m_strClassCode;
                        int i_temp = m_objForm.dgvSeries.Rows.Add(strsub);
                        m_objForm.dgvSeries.Rows[i_temp].Tag = m_objArr[i];
                        // The remainder is 0 for even row indexes, so rows 0, 2, 4 get the custom
                        // shade and odd rows keep the default colour.
                        if (Math.IEEERemainder(Convert.ToDouble(i_temp), 2) == 0)
                        {
                            m_objForm.dgvSeries.Rows[i_temp].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 左键点击体检单位和体检项目
        /// </summary>
        public void TreeSelect()
        {
            // Flags are reset first so that marks from the previously selected enterprise do not
            // carry over.
            m_mthClearDgvSeriesCheck();
            // The root node is told apart by its text; selecting it clears the form instead.
            if (m_objForm.treeView1.SelectedNode.Text != "体检单位")
            {
                // Finds the record whose code equals the node Name; if several match, the last one
                // wins.
                foreach (clsEnt_VO s in m_objVOArr)
                {
                    if (s.m_strEntCode == m_objForm.treeView1.SelectedNode.Name.ToString())
                    {
                        m_objVO = s;
                    }
                }
                this.m_objForm.m_txtEntCode.Text = m_objVO.m_strEntCode.ToString();
                this.m_objForm.m_txtEntName.Text = m_objVO.m_strEntName.ToString();
                this.m_objForm.m_txtDutyOper.Text = m_objVO.m_strDutyOper.ToString();
                this.m_objForm.m_txtTel.Text = m_objVO.m_strTel.ToString();
                this.m_objForm.m_txtFax.Text = m_objVO.m_strFax.ToString();
                this.m_objForm.m_txtAddress.Text = m_objVO.m_strAddr.ToString();
                this.m_objForm.m_txtPostCode.Text = m_objVO.m_strPostcode.ToString();
                this.m_objForm.m_txtPatientCardID.Text = m_objVO.m_strPatientCard;
                // The stored class is a combo index as a string: "0" to "4" select that item, and
                // anything else, such as the "5" written for no selection, clears the combo.
                if (m_objVO.m_strLncClass.ToString().Length != 0 && Convert.ToInt16(m_objVO.m_strLncClass) < 5)
                {
                    this.m_objForm.m_cboLncClass.SelectedIndex = Convert.ToInt16(m_objVO.m_strLncClass.ToString());
                }
                else
                {
                    this.m_objForm.m_cboLncClass.SelectedIndex = -1;
                }
                this.m_objForm.m_txtOperBank.Text = m_objVO.m_strOperBank.ToString();
                this.m_objForm.m_txtBankAccount.Text = m_objVO.m_strBankAccount.ToString();
                this.m_objForm.m_txtWorkOpers.Text = m_objVO.m_strWorkOpers.ToString();
                this.m_objForm.m_txtNote.Text = m_objVO.m_strNote.ToString();
                this.m_objForm.m_txtPYCode.Text = m_objVO.m_strPYCode.ToString();
                this.m_objForm.m_txtWBCode.Text = m_objVO.m_strWBCode.ToString();
                clsEnt_Entry[] m_entryArr;
                clsDomain.m_lngGetEntseries(out m_entryArr, m_objVO.m_strEntCode);
                clsEnt_Series tempSeries;
                // Marks the grid with the enterprise's saved series: a row matching both class
                // code and series code gets "T" in the first flag, and "T" in the second when the
                // entry's default flag is 1.
                for (int i = 0; i < m_objForm.dgvSeries.Rows.Count; i++)
                {
                    tempSeries = m_objForm.dgvSeries.Rows[i].Tag as clsEnt_Series;
                    for (int k = 0; (m_entryArr != null) && k < m_entryArr.Length; k++)
                    {
                        if (int.Parse(tempSeries.m_strClassCode) == m_entryArr[k].m_intClasscode && tempSeries.m_strSerCode == m_entryArr[k].m_strSercode)
                        {
                            m_objForm.dgvSeries.Rows[i].Cells[0].Value = "T";//反录是否是套餐内
                            if (m_entryArr[k].m_intDefaultflag == 1)
                            {
                                m_objForm.dgvSeries.Rows[i].Cells[1].Value = "T";//反录是否是默认
                            }
                        }
                    }
                }
            }
            else
            {
                this.ClearAll();
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public int m_intSaveData()
        {
            // Builds a new record from trimmed text. If m_objVO is null it adds the record;
            // otherwise it updates the record stored under m_objVO's code. It returns 1 once the
            // domain call has been made and -1 when validation or the code check fails.
            if (this.m_blnCheckNull())
            {
                clsEnt_VO m_objVO_temp = new clsEnt_VO();
                // The code is left-padded to four digits, so "7" is saved as "0007".
                m_objVO_temp.m_strEntCode = this.m_objForm.m_txtEntCode.Text.Trim().PadLeft(4, '0');
                m_objVO_temp.m_strEntName = this.m_objForm.m_txtEntName.Text.Trim();
                m_objVO_temp.m_strPYCode = this.m_objForm.m_txtPYCode.Text.Trim();
                m_objVO_temp.m_strWBCode = this.m_objForm.m_txtWBCode.Text.Trim();
                m_objVO_temp.m_strTel = this.m_objForm.m_txtTel.Text.Trim();
                m_objVO_temp.m_strFax = this.m_objForm.m_txtFax.Text.Trim();
                m_objVO_temp.m_strAddr = this.m_objForm.m_txtAddress.Text.Trim();
                m_objVO_temp.m_strPostcode = this.m_objForm.m_txtPostCode.Text.Trim();
                // An unselected combo (index -1) is saved as "5", which TreeSelect maps back to no
                // selection.
                if (this.m_objForm.m_cboLncClass.SelectedIndex.ToString() != "-1")
                {
                    m_objVO_temp.m_strLncClass = this.m_objForm.m_cboLncClass.SelectedIndex.ToString();
                }
                else
                {
                    m_objVO_temp.m_strLncClass = "5";
                }
                // An empty field is saved as "0".
                if (this.m_objForm.m_txtWorkOpers.Text.ToString().Trim().Length != 0)
                {
                    m_objVO_temp.m_strWorkOpers = this.m_objForm.m_txtWorkOpers.Text.Trim();
                }
                else
                {
                    m_objVO_temp.m_strWorkOpers = "0";
                }
                m_objVO_temp.m_strOperBank = this.m_objForm.m_txtOperBank.Text.Trim();
                m_objVO_temp.m_strBankAccount = this.m_objForm.m_txtBankAccount.Text.Trim();
                m_objVO_temp.m_strDutyOper = this.m_objForm.m_txtDutyOper.Text.Trim();
                m_objVO_temp.m_strNote = this.m_objForm.m_txtNote.Text.Trim();
                m_objVO_temp.m_strPatientCard = this.m_objForm.m_txtPatientCardID.Text.Trim();
                System.Collections.ArrayList m_entryList = new System.Collections.ArrayList();
                clsEnt_Entry tempEntry;
                // Only rows whose first flag is "T" become entries; the default flag is 1 when the
                // second cell is also "T", otherwise 0.
                for (int i = 0; i < this.m_objForm.dgvSeries.Rows.Count; i++)
                {
                    if (this.m_objForm.dgvSeries.Rows[i].Cells[0].Value.ToString() == "T")
                    {
                        clsEnt_Series m_objSeries = this.m_objForm.dgvSeries.Rows[i].Tag as clsEnt_Series;

                        tempEntry = new clsEnt_Entry();
                        tempEntry.m_strEntcode = this.m_objForm.m_txtEntCode.Text.Trim().PadLeft(4, '0');
                        tempEntry.m_strSercode = m_objSeries.m_strSerCode;
                        tempEntry.m_intClasscode = int.Parse(m_objSeries.m_strClassCode);
                        tempEntry.m_intDefaultflag = 0;
                        if (this.m_objForm.dgvSeries.Rows[i].Cells[1].Value.ToString() == "T")
                        {
                            tempEntry.m_intDefaultflag = 1;
                        }
                        m_entryList.Add(tempEntry);
                      }
                }

                // On a new record, the code must not already exist in m_objVOArr; a duplicate
                // shows a message and the method returns -1.
                if ((m_objVO == null) && (m_intExistorNot(m_objVOArr, this.m_objForm.m_txtEntCode.Text) == 1))
                {
                    if (clsDomain.m_lngAddData(m_objVO_temp, m_entryList) > 0)
                    {
                        MessageBox.Show("新的单位和套餐信息已成功添加到数据库!", "添加成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_objVO = m_objVO_temp;
                    return 1;
                }
                else if (m_objVO != null)
                {
                    // An update keeps the code when the text equals the current code; otherwise
                    // the new code must not already be in use.
                    if (this.m_objVO.m_strEntCode == this.m_objForm.m_txtEntCode.Text || m_intExistorNot(m_objVOArr, this.m_objForm.m_txtEntCode.Text) == 1)
                    {

                        if (clsDomain.m_lngUpdateData(this.m_objVO.m_strEntCode, m_objVO_temp, m_entryList) > 0)
                        {
                            MessageBox.Show("单位信息已成功更新!", "更新成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The saved values become the current record, so a second save updates
                        // instead of adding again.
                        m_objVO = m_objVO_temp;
                        return 1;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete()
        {
            if (m_objVO != null)
            {
                if (MessageBox.Show("你确定要删除这条编号为'" + m_objVO.m_strEntCode.ToString() + "'记录吗？", "数据删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After confirmation, the record is deleted and the tree rebuilt, so
                    // m_objVOArr reflects the removal.
                    clsDomain.m_lngDeleteData(m_objVO.m_strEntCode);
                    MessageBox.Show("删除成功!", "数据删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    fillTreeview();
                }
            }
            // Whether or not anything was deleted, the current record is dropped and the form
            // cleared.
            m_objVO = null;
            this.ClearAll();
        }
        /// <summary>
        /// 清空所有
        /// </summary>
        public void ClearAll()
        {
            this.m_objForm.m_txtEntCode.Text = "";
            this.m_objForm.m_txtEntName.Text = "";
            this.m_objForm.m_txtPYCode.Text = "";
            this.m_objForm.m_txtWBCode.Text = "";
            this.m_objForm.m_txtTel.Text = "";
            this.m_objForm.m_txtFax.Text = "";
            this.m_objForm.m_txtAddress.Text = "";
            this.m_objForm.m_txtPostCode.Text = "";
            this.m_objForm.m_cboLncClass.SelectedIndex = -1;
            this.m_objForm.m_txtWorkOpers.Text = "";
            this.m_objForm.m_txtOperBank.Text = "";
            this.m_objForm.m_txtBankAccount.Text = "";
            this.m_objForm.m_txtDutyOper.Text = "";
            this.m_objForm.m_txtNote.Text = "";
            this.m_objForm.m_txtPatientCardID.Text = "";
            this.m_mthClearDgvSeriesCheck();
            // Clearing also drops the current record, so the next save is treated as an add.
            this.m_objVO = null;
        }
        private void m_mthClearDgvSeriesCheck()
        {
            for (int i = 0; i < this.m_objForm.dgvSeries.Rows.Count; i++)
            {
                //清空选中记录
                this.m_objForm.dgvSeries.Rows[i].Cells[0].Value = "F";
                this.m_objForm.dgvSeries.Rows[i].Cells[1].Value = "F";
            }
        }
        /// <summary>
        /// Forgets the current record without touching the controls, so the next save adds a new
        /// enterprise.
        /// </summary>
        public void SetNull()
        {
            m_objVO = null;
        }
  
        /// <summary>
        /// 数据是否已存在，成功返回1,存在即返回-1
        /// </summary>
        /// <param name="m_objVOArr"></param>
        /// <param name="p_strEntcode"></param>
        /// <returns></returns>
        private int m_intExistorNot(clsEnt_VO[] m_objVOArr, string p_strEntcode)
        {
            // The input is padded the way save pads it before comparing: "12" is checked as
            // "0012". A match shows an error and returns -1; otherwise 1, including when the array
            // is null.
            p_strEntcode = p_strEntcode.PadLeft(4, '0');
            if (m_objVOArr != null)
            {
                foreach (clsEnt_VO s in m_objVOArr)
                {
                    if (s.m_strEntCode == p_strEntcode)
                    {
                        MessageBox.Show("数据已存在，请重新输入.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Code and name are required; the first empty one shows a message and returns false.
        /// </summary>
        private bool m_blnCheckNull()
        {
            if (this.m_objForm.m_txtEntCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入单位编号.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.m_objForm.m_txtEntName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入单位名称.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        public void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits 0 to 9 and backspace (character 8); any other key is
            // marked handled and dropped.
            if (((e.KeyChar <= '9') && (e.KeyChar >= '0')) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Walks the root's children, counting the position, and selects the node whose Name equals
        /// m_objVO's code; requires m_objVO to be set.
        /// </summary>
        public void m_FindNewnodes()
        {
            int i = 0;
            foreach (TreeNode s in m_objForm.treeView1.Nodes[0].Nodes)
            {
                if (s.Name.ToString() != m_objVO.m_strEntCode.ToString())
                {
                    i += 1;
                }
                else
                {
                    this.m_objForm.treeView1.SelectedNode = this.m_objForm.treeView1.Nodes[0].Nodes[i];
                    break;
                }
            }
        }
        /// <summary>
        /// Suggests the next code as the last array entry's code plus one: "0041" gives 42, shown
        /// unpadded as "42" and padded at save.
        /// </summary>
        public void Maxitem()
        {
            if (m_objVOArr != null)
            {
                int max = Convert.ToInt16(m_objVOArr[m_objVOArr.Length - 1].m_strEntCode) + 1;
                // Values of 10000 or more would not fit the four-digit code, so a warning is shown
                // instead.
                if (max < 10000)
                {
                    this.m_objForm.m_txtEntCode.Text = max.ToString();
                }
                else
                {
                    MessageBox.Show("数据已经超出最大值.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // With no loaded array, numbering starts at "0001".
                this.m_objForm.m_txtEntCode.Text = "0001";
            }
        }
        /// <summary>
        /// 设置单位分组弹出框
        /// </summary>
        public void m_mthSettingEntGroup()
        {
            // Grouping needs a selected enterprise; without one, an error is shown and no dialog
            // opens.
            if (this.m_objVO == null)
            {
                MessageBox.Show(this.m_objForm, "请选择左边树的企业节点。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmEntGroup m_objFrm = new frmEntGroup();
            m_objFrm.objEnterprise = this.m_objVO;
            if (m_objFrm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(this.m_objForm, "企业分组设置成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 导出专家测试用excel表
        /// </summary>
        internal void m_mthExpertEmptyTable()
        {
            // With no current record, the export form receives empty code and name.
            frmExpertEmptyExcel m_objFrm = null;
            if (this.m_objVO == null)
            {
                m_objFrm = new frmExpertEmptyExcel("", "");
            }
            else
            {
                m_objFrm = new frmExpertEmptyExcel(this.m_objVO.m_strEntCode.ToString(), this.m_objVO.m_strEntName.ToString());
            }
            m_objFrm.Show();
        }
    }
}
