/*
 * Drives the form for maintaining physical-exam units: it builds a tree of units and two lists of
 * groups, shows the chosen unit's details, and saves or deletes units through a clsDcl_UintItem
 * data component. fillTreeview caches the unit array that showdetial, m_blnExistorNot and
 * m_mthNextDisporder all search, so it must run before them, and their results go stale until it
 * runs again. m_objVO holds the unit shown on screen: while it is null a save inserts, otherwise
 * it updates. Set_GUI_Apperance must be called first, because every other method reads the form
 * through m_objForm.
 */
using System;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 此页面方法都在此写
    /// 功能名称：单元体检项目的管理
    /// </summary>
    public class clsCtl_UintItem : clsController_Base
    {
        /// <summary>
        /// Data component that every database read and write in this controller goes through.
        /// </summary>
        private clsDcl_UintItem clsDomain;
        /// <summary>
        /// Units loaded by the last fillTreeview. showdetial looks up the selected node here, and
        /// the duplicate-code check and next-sort-order helper search it, so it can lag behind the
        /// database until the tree is rebuilt.
        /// </summary>
        private clsUnitItem_VO[] m_objVOArr;
        /// <summary>
        /// Unit currently on screen, set by showdetial or by a successful save. Null makes
        /// m_lngSaveUnit take the insert branch; SetNull and a declined delete put it back to null.
        /// </summary>
        private clsUnitItem_VO m_objVO;

        /// <summary>
        /// Groups already assigned to the displayed unit, filled by showdetial.
        /// </summary>
        private clsUnitEntry_VO[] m_objVOArr_Entry;
        /// <summary>
        /// Group names offered in the not-selected list, refilled by fillLivNotSelect and
        /// showdetial.
        /// </summary>
        private string[] m_strNotSelectArr;

        /// <summary>
        /// 窗体实例
        /// </summary>
        private frmUnitItem m_objForm;
        public clsCtl_UintItem()
        {
            clsDomain = new clsDcl_UintItem();
        }


        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a frmUnitItem. Every
            // later method depends on this field being set here.
            m_objForm = (frmUnitItem)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 功能：添加单元编码到相应的树上．
        /// 策略：添加树节点，把数据表中的编号名称依次添加到节点名称中
        /// </summary>
        public void fillTreeview()
        {

            // BeginUpdate/EndUpdate keep the tree from repainting once per added node.
            m_objForm.trvUnit.BeginUpdate();
            m_objForm.trvUnit.Nodes.Clear();
            TreeNode Rootnode = new TreeNode("体检单元");
            // The root gets the integer -1 as its tag while unit nodes get code strings;
            // showdetial tells the root apart by comparing the tag's text with "-1".
            Rootnode.Tag = -1;
            Rootnode.ImageIndex = 0;
            m_objForm.trvUnit.Nodes.Add(Rootnode);
            // Child nodes are added only when the data call returns a positive value; otherwise
            // the tree holds just the root. Either way m_objVOArr is replaced by the out argument.
            if (this.clsDomain.m_lngGetItemUnit(out this.m_objVOArr) > 0)
            {
                for (int i = 0; this.m_objVOArr != null && i < this.m_objVOArr.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = this.m_objVOArr[i].m_strUnitname;
                    // The unit code stored in the tag is the key that showdetial and
                    // m_FindNewnodes match against m_strUnitcode.
                    node.Tag = this.m_objVOArr[i].m_strUnitcode.ToString();
                    node.ImageIndex = 1;
                    Rootnode.Nodes.Add(node);

                }
            }
            // Nodes[0] is the root added above, so the unit list shows expanded.
            m_objForm.trvUnit.Nodes[0].Expand();
            m_objForm.trvUnit.EndUpdate();

        }
        /// <summary>
        /// /功能：添加数据库中尚未选中的分组数据到未选择的列表中．
        /// 策略：添加列表项，把数据表中的分组名称依次读出来并添加列表项
        /// </summary>
        public void fillLivNotSelect()
        {
            m_objForm.livNotSelect.Items.Clear();
            // The second argument is the unit code used by the not-selected query; showdetial
            // passes the selected unit's code in the same position.
            if (this.clsDomain.m_lngGroupNotSelect(out this.m_strNotSelectArr, "") > 0)
            {
                for (int i = 0; this.m_strNotSelectArr != null && i < this.m_strNotSelectArr.Length; i++)
                {
                    // Image index 3 marks not-selected groups; selected groups use 4.
                    m_objForm.livNotSelect.Items.Add(this.m_strNotSelectArr[i].ToString(), 3);
                }
            }
        }

        /// <summary>
        /// 功能：双击某一节点时显示节点详细资料．
        /// 策略1：传递双击节点的tag到数据组件中，得到改节点的详细资料．并把得到的数据写入到相应的列表组件上；
        /// 策略2：传递双击节点的tag到数据组件中，得到已选中的体检项；并把得到的数据写入到相应的列表组件上；
        /// </summary>
        public void showdetial()
        {
            // The root node's Tag is the integer -1 and unit nodes carry their code strings, so
            // the tag text is compared with "-1" and unit codes need not be numeric.
            if (m_objForm.trvUnit.SelectedNode.Tag.ToString() != "-1")//不为最跟节点
            {
                // Both lists are cleared before refilling so groups from the previously shown unit
                // do not remain.
                m_objForm.livSelected.Items.Clear();
                m_objForm.livNotSelect.Items.Clear();
                // Linear search of the cached array by code; if several entries share the code,
                // the last one wins.
                foreach (clsUnitItem_VO o in m_objVOArr)
                {
                    if (o.m_strUnitcode == m_objForm.trvUnit.SelectedNode.Tag.ToString())
                    {
                        m_objVO = o;
                    }

                }
                m_objForm.txtUnit.Text = m_objVO.m_strUnitcode.ToString();
                m_objForm.txtSort.Text = m_objVO.m_intDisporder.ToString();
                m_objForm.txtName.Text = m_objVO.m_strUnitname.ToString();
                // The stored class and install-flag values are used directly as combo indexes, and
                // m_lngSaveUnit stores SelectedIndex back, so list order and stored value must
                // stay aligned.
                m_objForm.cboClass.SelectedIndex = m_objVO.m_intClass;
                m_objForm.txtpaid.Text = m_objVO.m_decPrice.ToString();
                m_objForm.cboInstflag.SelectedIndex = m_objVO.m_intInstflag;
                m_objForm.txtnote.Text = m_objVO.m_strNote.ToString();
                if (this.clsDomain.m_lngGetItemGroup(out this.m_objVOArr_Entry, m_objVO.m_strUnitcode) > 0)
                {
                    for (int i = 0; this.m_objVOArr_Entry != null && i < this.m_objVOArr_Entry.Length; i++)
                    {
                        m_objForm.livSelected.Items.Add(this.m_objVOArr_Entry[i].m_strGroupname.ToString(), 4);
                    }
                }
                if (this.clsDomain.m_lngGroupNotSelect(out this.m_strNotSelectArr, m_objVO.m_strUnitcode) > 0)
                {
                    for (int i = 0; this.m_strNotSelectArr != null && i < this.m_strNotSelectArr.Length; i++)
                    {
                        m_objForm.livNotSelect.Items.Add(this.m_strNotSelectArr[i].ToString(), 3);
                    }
                }
            }
            else
            {
                // Selecting the root clears every field and list instead of showing details.
                FlashInfor();
            }
        }


        /// <summary>
        /// 功能：保存单元数据．如果不存在此单元数据则为新增，如果存在此单元数据则为修改．
        /// 策略1：在新增时得到单元编码和名称以及单元的类型，并把得到的数据传递到数据组件添加单元数据记录
        /// 策略2：在修改时得到单元编码和名称以及单元的类型，并把得到的数据传递到数据组件更新单元数据记录
        /// </summary>
        public long m_lngSaveUnit()
        {
            // m_intCheckNull returns 0 after showing its own message, so a failed check falls
            // through to return -1 with no extra prompt.
            if (m_intCheckNull() != 0)
            {
                //插入数据
                if (this.m_objVO == null && m_blnExistorNot(m_objVOArr, m_objForm.txtUnit.Text.ToString()))
                {
                    clsUnitItem_VO objVO = new clsUnitItem_VO();
                    // Codes are left-padded to three digits, e.g. "7" becomes "007". Longer text
                    // such as "1234" is kept as is.
                    objVO.m_strUnitcode = m_objForm.txtUnit.Text.PadLeft(3, '0');
                    objVO.m_strUnitname = m_objForm.txtName.Text;
                    if (m_objForm.txtSort.Text.ToString().Length != 0)
                    {
                        // short.TryParse rejects non-numeric text or values outside
                        // -32768..32767.
                        short intDisporder;
                        if (!short.TryParse(m_objForm.txtSort.Text.ToString(), out intDisporder))
                        {
                            MessageBox.Show("排序号必须为数字.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_objForm.txtSort.Focus();
                            return -1;
                        }
                        objVO.m_intDisporder = intDisporder;
                    }
                    else
                    {
                        objVO.m_intDisporder = 0;
                    }
                    if (m_objForm.txtpaid.Text.ToString().Trim().Length != 0)
                    {
                        // Convert.ToDecimal throws FormatException on non-numeric price text; only
                        // empty or blank text falls back to 0.
                        objVO.m_decPrice = (Convert.ToDecimal(m_objForm.txtpaid.Text));
                    }
                    else
                    {
                        objVO.m_decPrice = 0;
                    }
                    objVO.m_intClass = m_objForm.cboClass.SelectedIndex;
                    objVO.m_strFeeclass = "";
                    objVO.m_strNote = m_objForm.txtnote.Text;
                    objVO.m_intInstflag = m_objForm.cboInstflag.SelectedIndex;
                    clsDomain.m_lngAddItemUnit(objVO);//插入单元的数据

                    // One entry object is reused for every selected group, with only the group
                    // name changed before each add call. The unit code here is the unpadded text
                    // box value.
                    clsUnitEntry_VO objVO_Entry = new clsUnitEntry_VO();
                    objVO_Entry.m_strUnitcode = m_objForm.txtUnit.Text;
                    objVO_Entry.m_intFlag = 1;//组标志一
                    for (int i = 0; i < m_objForm.livSelected.Items.Count; i++)
                    {
                        objVO_Entry.m_strGroupname = m_objForm.livSelected.Items[i].Text.ToString();
                        clsDomain.m_lngAddItemEntry(objVO_Entry);//插入单元入口的数据
                    }

                    MessageBox.Show("单元数据添加成功！", "数据保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Keeping the saved unit switches the form to update mode, so saving again
                    // updates this record rather than inserting a duplicate.
                    this.m_objVO = objVO;
                    return 1;
                }
                // Update is allowed when the code is unchanged, or when it was changed to one not
                // already in the cache. An unchanged code skips the duplicate check, which would
                // otherwise find the unit itself and reject the save.
                if (this.m_objVO != null && (this.m_objVO.m_strUnitcode == m_objForm.txtUnit.Text.ToString().Trim() || m_blnExistorNot(m_objVOArr, m_objForm.txtUnit.Text.ToString()) == true))
                {
                    clsUnitItem_VO objVO = new clsUnitItem_VO();
                    objVO.m_strUnitcode = m_objForm.txtUnit.Text.PadLeft(3, '0');
                    objVO.m_strUnitname = m_objForm.txtName.Text;
                    if (m_objForm.txtSort.Text.Trim().Length != 0)
                    {
                        short intDisporder;
                        if (!short.TryParse(m_objForm.txtSort.Text, out intDisporder))
                        {
                            MessageBox.Show("排序号必须为数字.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_objForm.txtSort.Focus();
                            return -1;
                        }
                        objVO.m_intDisporder = intDisporder;
                    }
                    else
                    {
                        objVO.m_intDisporder = 0;
                    }
                    if (m_objForm.txtpaid.Text.ToString().Trim().Length != 0)
                    {
                        objVO.m_decPrice = (Convert.ToDecimal(m_objForm.txtpaid.Text));
                    }
                    else
                    {
                        objVO.m_decPrice = 0;
                    }
                    objVO.m_intClass = m_objForm.cboClass.SelectedIndex;
                    objVO.m_strFeeclass = "";
                    objVO.m_strNote = m_objForm.txtnote.Text;
                    objVO.m_intInstflag = m_objForm.cboInstflag.SelectedIndex;
                    // The old code is passed as the key, so the unit code itself can be changed by
                    // an update.
                    clsDomain.m_lngUpdataItemUnit(objVO, this.m_objVO.m_strUnitcode);//更新单元的数据

                    clsUnitEntry_VO objVO_Entry = new clsUnitEntry_VO();
                    // All old group entries are deleted under the old code before the current list
                    // is re-added under the text box code, so the stored groups end up matching
                    // livSelected exactly.
                    clsDomain.m_lngDelAllEntry(this.m_objVO.m_strUnitcode);
                    objVO_Entry.m_strUnitcode = m_objForm.txtUnit.Text;
                    objVO_Entry.m_intFlag = 1;//组标志一
                    for (int i = 0; i < m_objForm.livSelected.Items.Count; i++)
                    {
                        objVO_Entry.m_strGroupname = m_objForm.livSelected.Items[i].Text.ToString();
                        clsDomain.m_lngAddItemEntry(objVO_Entry);//插入单元入口的数据
                    }
                    MessageBox.Show("单元数据更新成功", "数据更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objVO = objVO;
                    return 1;
                }
            }
            return -1;
        }


        /// <summary>
        /// 功能：删除单元记录．
        /// 策略：是否确认删除，是则传递节点的编码到数据组件做删除动作
        /// </summary>
        public long m_lngDelData()
        {
            if (this.m_objVO != null)
            {

                // The name is copied first so the confirmation and success messages can use it.
                string DelName = m_objVO.m_strUnitname.ToString();
                if (MessageBox.Show("确定要删除这条'" + DelName + "'单元记录吗？", "单元数据删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    clsDomain.m_lngDelItemUnit(m_objVO.m_strUnitcode.ToString());
                    // After a confirmed delete the fields are cleared, but m_objVO still refers to
                    // the deleted unit.
                    FlashInfor();
                    MessageBox.Show("成功删除单元【" + DelName + "】", "系统提示", MessageBoxButtons.OK);
                    return 1;
                }
                else
                {
                    // Declining the delete drops the current unit, so the next save inserts.
                    m_objVO = null;
                    return -1;
                }
            }
            return -1;

        }

        /// <summary>
        /// 功能：新增时验证单元编码是否存在．
        /// 策略：传递检查编号到方法中做相应的验证动作
        /// </summary>
        private bool m_blnExistorNot(clsUnitItem_VO[] m_objVOArr, string p_strUnitcode)
        {
            p_strUnitcode = p_strUnitcode.ToString().PadLeft(3, '0');
            if (m_objVOArr != null)
            {
                foreach (clsUnitItem_VO o in m_objVOArr)
                {
                    if (o.m_strUnitcode == p_strUnitcode)
                    {
                        MessageBox.Show("数据已存在，请重新输入.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 功能：将项目信息清空．
        /// </summary>
        public void FlashInfor()
        {
            m_objForm.txtUnit.Text = "";
            m_objForm.txtName.Text = "";
            m_objForm.txtSort.Text = "";
            m_objForm.txtpaid.Text = "";
            m_objForm.txtnote.Text = "";
            m_objForm.cboClass.SelectedIndex = -1;
            m_objForm.cboInstflag.SelectedIndex = -1;
            m_objForm.livItem1.Items.Clear();
            m_objForm.livItem2.Items.Clear();
            m_objForm.livItem3.Items.Clear();
            m_objForm.livNotSelect.Items.Clear();
            m_objForm.livSelected.Items.Clear();

        }

        /// <summary>
        /// Puts the controller in insert mode for the next m_lngSaveUnit.
        /// </summary>
        public void SetNull()
        {
            m_objVO = null;
        }

        /// <summary>
        /// 功能：非空效验．
        /// </summary>
        public int m_intCheckNull()
        {
            if (string.IsNullOrWhiteSpace(m_objForm.txtUnit.Text.Trim()))
            {
                MessageBox.Show("单元编号不能为空.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On an empty code, focus moves to the unit tree rather than to the code box.
                m_objForm.trvUnit.Focus();
                return 0;
            }
            if (string.IsNullOrWhiteSpace(m_objForm.txtName.Text.Trim()))
            {
                MessageBox.Show("单元名称不能为空.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objForm.txtName.Focus();
                return 0;
            }
            if (m_objForm.livSelected.Items.Count == 0)
            {
                MessageBox.Show("单元组合不能为空.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            if (m_objForm.cboClass.SelectedIndex == -1)
            {
                MessageBox.Show("请选择适合类型.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objForm.cboClass.Focus();
                return 0;
            }
            if (m_objForm.cboInstflag.SelectedIndex == -1)
            {
                MessageBox.Show("请选择安装标志.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objForm.cboInstflag.Focus();
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 功能：更新后定位.
        /// </summary>
        public void m_FindNewnodes()
        {
            int i = 0;
            foreach (TreeNode tn in m_objForm.trvUnit.Nodes[0].Nodes)
            {
                if (tn.Tag.ToString() != m_objVO.m_strUnitcode)
                {
                    i++;
                }
                else
                {
                    m_objForm.trvUnit.SelectedNode = m_objForm.trvUnit.Nodes[0].Nodes[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Suggests a sort order one above the highest cached m_intDisporder, starting from 0. For
        /// example, orders 3, 10 and 7 give "11", and an empty array gives "1". When no units are
        /// loaded, the text box is left untouched.
        /// </summary>
        public void m_mthNextDisporder()
        {
            if (m_objVOArr == null)
            {
                return;
            }
            int Num = 0;
            for (int i = 0; i < m_objVOArr.Length; i++)
            {
                if (m_objVOArr[i].m_intDisporder > Num)
                {
                    Num = m_objVOArr[i].m_intDisporder;
                }
            }
            m_objForm.txtSort.Text = Convert.ToString(Num + 1);
        }

    }

}
