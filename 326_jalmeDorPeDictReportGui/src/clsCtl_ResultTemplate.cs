/*
 * Drives a form that edits conclusion templates, each a code, name and content, shown as children
 * of one root node in a tree. filltree loads the templates through the domain object into
 * m_objVOArr and builds the tree. Selecting a node copies that template into the code, name and
 * content boxes and records it in m_objVO. Saving, deleting, code suggestion and duplicate checks
 * all read the cached array and m_objVO, so filltree must run first, and Set_GUI_Apperance must
 * have supplied the form before any method here. A null m_objVO means the boxes describe a new
 * template; otherwise saving updates the selected one.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    internal class clsCtl_ResultTemplate : clsController_Base
    {
        /// <summary>
        /// Data-access object for templates; every load, add, update and delete in this class goes
        /// through it.
        /// </summary>
        private clsDcl_ResultTemplate m_objDomain;
        /// <summary>
        /// The form being driven, assigned by Set_GUI_Apperance and null until then.
        /// </summary>
        private frmResultTemplate m_objFormCT;

        /// <summary>
        /// Templates from the last filltree. The tree's children, duplicate checks and next-code
        /// suggestion all rely on this snapshot, and nothing in this class refreshes it after a
        /// save or delete.
        /// </summary>
        private clsResultTemplate_VO[] m_objVOArr;
        /// <summary>
        /// Template currently being edited; null means the next save adds a new record instead of
        /// updating one.
        /// </summary>
        private clsResultTemplate_VO m_objVO;

        public clsCtl_ResultTemplate()
        {
            m_objDomain = new clsDcl_ResultTemplate();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmResultTemplate.
            m_objFormCT = (frmResultTemplate)frmMDI_Child_Base_in;
        }

        //填充树
        public void filltree()
        {
            // BeginUpdate and EndUpdate suppress repainting while the tree is cleared and rebuilt.
            m_objFormCT.trCT.BeginUpdate();
            m_objFormCT.trCT.Nodes.Clear();
            // TreenodeSelected recognises the root by this text, so the two strings must stay
            // identical.
            TreeNode nodeMain = new TreeNode("结论模板");
            m_objFormCT.trCT.Nodes.Add(nodeMain);
            // Children are added only on a positive result; otherwise the tree keeps just the
            // root, which is still expanded below.
            long lngRes = m_objDomain.m_lngGetData(out m_objVOArr);
            if (lngRes > 0)
            {
                for (int i = 0; m_objVOArr != null && i < m_objVOArr.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    // Tag holds the code that TreenodeSelected and m_FindNewnode match against,
                    // while Text shows the name.
                    node.Tag = m_objVOArr[i].m_strCtcode.ToString();
                    node.Text = m_objVOArr[i].m_strCtname.ToString();
                    nodeMain.Nodes.Add(node);
                }
            }
            m_objFormCT.trCT.Nodes[0].Expand();
            m_objFormCT.trCT.EndUpdate();

        }


        public void TreenodeSelected()
        {
            // The root, identified by its text, has nothing to edit, so selecting it clears
            // m_objVO and the next save becomes an add.
            if (m_objFormCT.trCT.SelectedNode.Text != "结论模板")
            {
                // Scans the whole array without stopping, so if two entries shared a code the last
                // one would be chosen.
                foreach (clsResultTemplate_VO tmpvo in m_objVOArr)
                {
                    if (tmpvo.m_strCtcode == m_objFormCT.trCT.SelectedNode.Tag.ToString())
                        m_objVO = tmpvo;
                }
                //填充模板内容
                m_objFormCT.txtCode.Text = m_objVO.m_strCtcode.ToString();
                m_objFormCT.txtName.Text = m_objVO.m_strCtname.ToString();
                m_objFormCT.txtContent.Text = m_objVO.m_strCtcontent.ToString();
            }
            else
            {
                m_objVO = null;
            }
        }


        //添加或者修改数据
        public int m_intSaveData()
        {
            // Stays -1 unless the add or update call returns a positive result.
            int intRes = -1;
            if (m_intCheckNull() == 1)
            {
                // Adding needs a code not in the cached array. On a duplicate, m_intCheckExist
                // shows a message and clears the box, and the else branch is skipped as well
                // because m_objVO is null.
                if (m_objVO == null && m_intCheckExist() == 1)//新建
                {
                    m_objVO = new clsResultTemplate_VO();
                    m_objVO.m_strCtname = m_objFormCT.txtName.Text.ToString().Trim();
                    // Codes are zero-padded to four characters, e.g. "8" becomes "0008"; longer
                    // input such as "12345" is kept whole.
                    m_objVO.m_strCtcode = m_objFormCT.txtCode.Text.ToString().PadLeft(4, '0');
                    m_objVO.m_strCtcontent = m_objFormCT.txtContent.Text.ToString();
                    if (m_objDomain.m_lngAddData(m_objVO) > 0)
                    {
                        intRes = 1;
                        MessageBox.Show("新的数据信息已成功加入数据库.", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (m_objVO != null && (m_objVO.m_strCtcode == m_objFormCT.txtCode.Text.Trim().PadLeft(4, '0') || m_intCheckExist() == 1))
                {
                    // An update is allowed when the padded code equals the selected record's code
                    // or is free. The short-circuit skips m_intCheckExist for an unchanged code,
                    // which would otherwise find the record itself in the array and refuse.
                    clsResultTemplate_VO newVO = new clsResultTemplate_VO();
                    newVO.m_strCtname = m_objFormCT.txtName.Text.ToString().Trim();
                    newVO.m_strCtcode = m_objFormCT.txtCode.Text.ToString().PadLeft(4,'0');
                    newVO.m_strCtcontent = m_objFormCT.txtContent.Text.ToString();

                    // The old code picks the row to update, so a changed code is written onto the
                    // existing record.
                    if (m_objDomain.m_lngUpdata(newVO, m_objVO.m_strCtcode) > 0)
                    {
                        intRes = 1;
                        MessageBox.Show("更新的数据信息已成功加入数据库.", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // newVO becomes the edited record even when the update did not report success.
                    m_objVO = newVO;
                }
            }
            return intRes;
        }

        //删除数据
        public int m_intDeleteData()
        {
            if (m_objVO != null)
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show("你确定要删除这条名为'" + m_objVO.m_strCtname + "'记录吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deletes by code. On success the selection and boxes are cleared, but the
                    // tree and cached array keep the old entry until filltree runs again.
                    if (m_objDomain.m_lngDeleteData(m_objVO.m_strCtcode) > 0)
                    {
                        MessageBox.Show("记录已经成功删除.", "删除提示");
                        m_objVO = null;
                        ClearAll();
                        return 1;
                    }
                }
            }
            return -1;
        }
        

        
        public void SetResult()
        {
            // Unlike ClearAll, this also drops m_objVO, which puts the form into add mode.
            m_objFormCT.txtCode.Text = "";
            m_objFormCT.txtName.Text = "";
            m_objFormCT.txtContent.Text = "";
            m_objVO = null;
        }

        public void SetMaxitem()
        {
            int itembefo;
            // Counts tree children instead of the array; the two agree while the tree was built
            // from the current m_objVOArr. An empty tree gives 0, so the first suggested code is
            // 1.
            if (m_objFormCT.trCT.Nodes[0].Nodes.Count == 0)
            {
                itembefo = 0;
            }
            else
            {
                // Finds the largest numeric code. For example, "0001", "0007" and "0003" give 7,
                // so 8 is suggested; the box gets "8" unpadded, and saving pads it to "0008".
                itembefo = Convert.ToInt16(m_objVOArr[0].m_strCtcode);
                for (int i = 1; i < m_objVOArr.Length; i++)
                {
                    if (itembefo < Convert.ToInt16(m_objVOArr[i].m_strCtcode))
                        itembefo = Convert.ToInt16(m_objVOArr[i].m_strCtcode);
                }
            }
            itembefo++;
            m_objFormCT.txtCode.Text = itembefo.ToString();
        }



        //检测是否将编号和名称输入
        public int m_intCheckNull()
        {
            // The code is checked before the name, so only the first missing field is reported; 1
            // means both are filled, -1 otherwise.
            if (m_objFormCT.txtCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入编号.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            else if (m_objFormCT.txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入名称.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Returns 1 when the trimmed, padded code box matches no loaded code. On a match it shows a
        /// message, clears and focuses the box, and returns -1.
        /// </summary>
        public int m_intCheckExist()
        {
            foreach (clsResultTemplate_VO t in m_objVOArr)
            {
                if (t.m_strCtcode == m_objFormCT.txtCode.Text.Trim().PadLeft(4, '0'))
                {
                    MessageBox.Show("请数据已经存在，请重新输入编号.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_objFormCT.txtCode.Text = "";
                    m_objFormCT.txtCode.Focus();
                    return -1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Empties the boxes but keeps m_objVO, so a following save still updates the selected
        /// record.
        /// </summary>
        public void ClearAll()
        {
            m_objFormCT.txtCode.Text = "";
            m_objFormCT.txtName.Text = "";
            m_objFormCT.txtContent.Text = "";
        }

        public void m_FindNewnode()
        {
            int i=0;
            // i counts the position of t among the root's children so the matching node can be
            // selected by index. If no tag matches m_objVO's code, the selection stays unchanged.
            foreach (TreeNode t in m_objFormCT.trCT.Nodes[0].Nodes)
            {
                if (t.Tag.ToString() != m_objVO.m_strCtcode)
                {
                    i++;
                }
                else
                {
                    m_objFormCT.trCT.SelectedNode = m_objFormCT.trCT.Nodes[0].Nodes[i];
                    break;
                }
            }
        }
    }

}
