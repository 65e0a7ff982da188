/*
 * Drives frmTypeDict, a form that edits a two-level tree of type dictionary entries through the
 * type dictionary query and update services. Set_GUI_Apperance must run first, because every other
 * method reads the form's controls through m_objViewer. Top-level entries are loaded with a
 * Tag-less placeholder child, and that placeholder is swapped for the real children when the node
 * is expanded. Selecting a node copies its VO into the text boxes and stores the node in
 * lbeType.Tag, which the add, save and delete methods later read back as the current node. The
 * hidden ids travel in control Tags: txtName.Tag holds the dict id ("0" for a main item),
 * txtCorner.Tag the dict kind and txtPY.Tag the sequence id, which is empty for an unsaved record.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public class clsCtl_TypeDict : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; it stays null until then, so any other method called before it
        /// fails.
        /// </summary>
        private frmTypeDict m_objViewer;

        public clsCtl_TypeDict()
            : base()
        { 
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the framework hands over a form that is not a frmTypeDict.
            m_objViewer = (frmTypeDict)frmMDI_Child_Base_in;
        }

        #region 获取信息

        /// <summary>
        /// 获得主项目
        /// </summary>
        public void m_mthGetMainItem()
        {
            //场景编号、数据集VO、查询字符串、医院id
            clsTypeDict_VO[] typeDicts = null;
            long lngRes = 0;
            Inf_clsTypeDictSvc_query typeDictService = null;
            try
            {
                typeDictService = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
                // An empty string goes in the query-string slot here, whereas m_mthShowSubNode
                // passes the parent's dict kind in that slot to load its children.
                lngRes = typeDictService.m_lngGetDictInfo(null, out typeDicts, "", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objText = new clsLogText();
                objText.LogError("连接中间件clsTypeDictSvc_query)操作异常，" + ex.Message);
            }
            finally
            {
                if (typeDictService != null)
                {
                    typeDictService = null;
                }
            }
            // Nodes are appended to treeView1 without clearing it first, so calling this twice
            // lists every main item twice.
            if (typeDicts != null)
            {
                TreeNode typeDictNode;
                for (int i = 0; i < typeDicts.Length; i++)
                {
                    typeDictNode = new TreeNode();
                    typeDictNode.Text = typeDicts[i].strDICTNAME_VCHR;
                    typeDictNode.Tag = typeDicts[i];
                    // This Tag-less child is a placeholder: it makes the tree draw an expand
                    // marker, and m_mthShowSubNode treats a null Tag on the first child as
                    // "children not loaded yet".
                    TreeNode tn = new TreeNode();
                    typeDictNode.Nodes.Add(tn);
                    m_objViewer.treeView1.Nodes.Add(typeDictNode);
                }
            }
        }

        /// <summary>
        /// 展开父节点时加载子数据
        /// </summary>
        /// <param name="p_tr"></param>
        public void m_mthShowSubNode(TreeNode p_tr)
        {
            // A first child with a non-null Tag means real children are already loaded, so
            // expanding again does not query the service a second time.
            if (p_tr.Nodes.Count > 0)
            {
                if (p_tr.Nodes[0].Tag != null)
                {
                    return;
                }
            }
            // Clearing removes the placeholder before the real children are added. A node with a
            // null Tag is left with no children at all.
            p_tr.Nodes.Clear();
            if (p_tr.Tag == null)
            {
                return;
            }
            clsTypeDict_VO t_VO = p_tr.Tag as clsTypeDict_VO;
            //场景编号、数据集VO、查询字符串、医院id
            clsTypeDict_VO[] typeDicts = null;
            long lngRes = 0;
            Inf_clsTypeDictSvc_query typeDictService = null;
            try
            {
                typeDictService = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
                // Children are looked up by the parent's dict kind. They get no placeholder, so
                // they show as leaves and the tree never goes deeper than two levels.
                lngRes = typeDictService.m_lngGetDictInfo(null, out typeDicts, t_VO.strDICTKIND_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objText = new clsLogText();
                objText.LogError("连接中间件clsTypeDictSvc_query)操作异常，" + ex.Message);
            }
            finally
            {
                if (typeDictService != null)
                {
                    typeDictService = null;
                }
            }
            if (typeDicts != null)
            {
                TreeNode typeDictNode;
                for (int i = 0; i < typeDicts.Length; i++)
                {
                    typeDictNode = new TreeNode();
                    typeDictNode.Text = typeDicts[i].strDICTNAME_VCHR;
                    typeDictNode.Tag = typeDicts[i];
                    p_tr.Nodes.Add(typeDictNode);
                }
            }
        }
        #endregion

        /// <summary>
        /// 树节点改变，切换TextBox信息
        /// </summary>
        /// <param name="p_tr"></param>
        public void m_mthSelectNode(TreeNode p_tr)
        {
            if (p_tr == null)
            {
                return;
            }
            if (p_tr.Tag == null)
            {
                return;
            }

            clsTypeDict_VO typeDictObj = p_tr.Tag as clsTypeDict_VO;

            // FullPath joins the node texts with the tree's path separator, for example
            // "Main\Child" for a child under a main item.
            m_objViewer.lbeType.Text = p_tr.FullPath;
            

            //填充文本框
            m_mthFillTextBoxByVO(typeDictObj);

            // lbeType.Tag becomes the "current node" that m_mthAddSub, m_mthSave and m_mthDelete
            // read; it is only updated after a node with a Tag is selected.
            m_objViewer.lbeType.Tag = p_tr;
        }

        /// <summary>
        /// 通过VO填充TextBox
        /// </summary>
        /// <param name="objTD_VO"></param>
        private void m_mthFillTextBoxByVO(clsTypeDict_VO objTD_VO)
        {
            m_objViewer.txtName.Text = objTD_VO.strDICTNAME_VCHR;
            m_objViewer.txtCorner.Text = objTD_VO.strJXCODE_CHR;
            m_objViewer.txtPY.Text = objTD_VO.strPYCODE_CHR;
            m_objViewer.txtWB.Text = objTD_VO.strWBCODE_CHR;

            // The ids go into Tags rather than Text, so m_mthGetData can read them back when
            // building the VO to save; txtDefineCode.Tag is not refreshed here.
            m_objViewer.txtName.Tag = objTD_VO.strDICTID_CHR; ;
            m_objViewer.txtCorner.Tag = objTD_VO.strDICTKIND_CHR;
            m_objViewer.txtPY.Tag = objTD_VO.strDICTSEQID_CHR;

            m_objViewer.txtDefineCode.Text = objTD_VO.strDICTDEFICODE_VCHR;
        }

        /// <summary>
        /// 添加主项目
        /// </summary>
        public void m_mthAddMain()
        {
            m_objViewer.lbeType.Text = "";

            m_objViewer.txtName.Text = "";
            m_objViewer.txtCorner.Text = "";
            m_objViewer.txtPY.Text = "";
            m_objViewer.txtWB.Text = "";

            // "0" marks the new record as a main item, and the empty txtPY.Tag makes m_mthSave
            // take the insert branch.
            m_objViewer.txtName.Tag = "0";
            m_objViewer.txtCorner.Tag = "" ;
            m_objViewer.txtPY.Tag = "";
            m_objViewer.txtDefineCode.Text = "";
            m_objViewer.txtDefineCode.Tag = "";
            m_objViewer.txtName.Focus();
        }

        /// <summary>
        /// 添加子项目
        /// </summary>
        public void m_mthAddSub()
        {
            // An empty dict kind means no node has been selected yet, or m_mthAddMain has just
            // cleared the form, so there is no parent to add under.
            if (m_objViewer.txtCorner.Tag.ToString().Trim() == "")
            {
                MessageBox.Show("请选择节点");
                return;
            }
            else
            {
                m_objViewer.lbeType.Text ="";

                m_objViewer.txtName.Text = "";
                m_objViewer.txtCorner.Text = "";
                m_objViewer.txtPY.Text = "";
                m_objViewer.txtWB.Text = "";
                m_objViewer.txtDefineCode.Text = "";
                // For a selected main node the new id is its child count plus one, and for a
                // selected child it is the sibling count plus one. For example, a main item with 3
                // children gives 4. txtCorner.Tag is kept, so the new item inherits the selected
                // node's dict kind.
                if (((TreeNode)m_objViewer.lbeType.Tag).Parent == null)
                {
                    m_objViewer.txtName.Tag = ((TreeNode)m_objViewer.lbeType.Tag).Nodes.Count + 1;
                }
                else
                {
                    m_objViewer.txtName.Tag = ((TreeNode)m_objViewer.lbeType.Tag).Parent.Nodes.Count + 1;
                }
                m_objViewer.txtPY.Tag = "";
                m_objViewer.txtName.Focus();
            }
        }

        #region 保存数据
        /// <summary>
        /// 获得数据，组装TypeDictVO
        /// </summary>
        public void m_mthGetData(out clsTypeDict_VO objTD_VO)
        {
            // Every field comes from the form: the Text values are trimmed, the Tag ids are turned
            // into strings, and the hjalriria id comes from the global value.
            objTD_VO = new clsTypeDict_VO();
            objTD_VO.strDICTNAME_VCHR = m_objViewer.txtName.Text.Trim();
            objTD_VO.strJXCODE_CHR = m_objViewer.txtCorner.Text.Trim();
            objTD_VO.strWBCODE_CHR = m_objViewer.txtWB.Text.Trim();
            objTD_VO.strPYCODE_CHR = m_objViewer.txtPY.Text.Trim();
            objTD_VO.strDICTID_CHR = m_objViewer.txtName.Tag.ToString().Trim();
            objTD_VO.strDICTKIND_CHR = m_objViewer.txtCorner.Tag.ToString().Trim();
            objTD_VO.strDICTSEQID_CHR = m_objViewer.txtPY.Tag.ToString().Trim();
            
            objTD_VO.strDICTDEFICODE_VCHR = m_objViewer.txtDefineCode.Text.Trim();
            
            objTD_VO.m_strHjalririaId_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void m_mthSave()
        {
            if (m_objViewer.txtName.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空");
                return;
            }

            // The parent name and sibling collection used for the duplicate check depend on the
            // selection. With no selection both stay empty or null; with a main node selected it
            // is its own parent; with a child selected they come from its parent.
            string strFatherName = "";
            TreeNodeCollection node = null;
            if (m_objViewer.treeView1.SelectedNode == null)
            {
            }
            else if (m_objViewer.treeView1.SelectedNode.Parent == null)
            {
                strFatherName = m_objViewer.treeView1.SelectedNode.Text;
                node = m_objViewer.treeView1.SelectedNode.Nodes;
            }
            else
            {
                strFatherName = m_objViewer.treeView1.SelectedNode.Parent.Text;
                node = m_objViewer.treeView1.SelectedNode.Parent.Nodes;
            }
            //手术费别 并且作为下拉 生成定义码
            if (m_objViewer.txtCorner.Tag.ToString().Trim() == "0000003569")
            {
                // For the one dict kind in the condition, the pinyin code and the define code are
                // both generated from the name with a fixed prefix. If generation throws, py stays
                // empty and both boxes get only the prefix.
                string py = "";
                try
                {

                    //生成汉字拼音码 返回类型：示例：你好-》NHNH 重名能进行处理
                    string strChineses = m_objViewer.txtName.Text.Trim();
                    clsCreateChinaCode objCode = new clsCreateChinaCode();
                    py = objCode.m_strCreateChinaPinyinCode(strChineses).Trim();
                }
                catch
                {
                    MessageBox.Show("生成拼音码出错，请不要用英文字母",
                        "康泰医信", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                m_objViewer.txtPY.Text = "KKXZ." + py;
                m_objViewer.txtDefineCode.Text = "KKXZ." + py;
            }
            clsTypeDict_VO objTD_VO;
            m_mthGetData(out objTD_VO);
            long lngRes = 0;
            //这里的判断是为了防止修改节点造成的判断失误
            if (objTD_VO.strDICTSEQID_CHR.Trim() == "" || objTD_VO.strDICTNAME_VCHR != m_objViewer.treeView1.SelectedNode.Text)
            {
                for (int j = 0; j < m_objViewer.treeView1.Nodes.Count; j++)
                {
                    string strIsMain = "";
                    strIsMain = m_objViewer.treeView1.Nodes[j].Text;
                    // Every top-level name is compared, so neither a main item nor a sub item may
                    // reuse the name of a main item.
                    if (strIsMain == m_objViewer.txtName.Text)
                    {
                        MessageBox.Show("主项目名称已存在，请重新输入");
                        return;
                    }
                    if (node != null && strFatherName == strIsMain)
                    {
                        foreach (TreeNode tn in node)
                        {
                            // Sibling names are only checked when the record is a sub item, that
                            // is when txtName.Tag is not "0", and only under the main node whose
                            // text equals the parent name worked out above.
                            if (m_objViewer.txtName.Tag.ToString() != "0")
                            {
                                if (m_objViewer.txtName.Text == tn.Text)
                                {
                                    MessageBox.Show("子项目名称已存在，请重新输入");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            //数据库表操作
            if (objTD_VO.strDICTSEQID_CHR.Trim() == "")
            {//新增
                clsTypeDict_VO objTD_VO_in = null;
                Inf_clsTypeDictSvc typeDictService = null;
                try
                {
                    typeDictService = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>();
                    lngRes = typeDictService.m_lngAddNew(null, objTD_VO, out objTD_VO_in);
                }
                catch (Exception ex)
                {
                    clsLogText objText = new clsLogText();
                    objText.LogError("连接中间件clsTypeDictSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (typeDictService != null)
                    {
                        typeDictService = null;
                    }
                }
                if (lngRes > 0)
                {
                    MessageBox.Show("保存成功！");
                    TreeNode tr = new TreeNode(objTD_VO_in.strDICTNAME_VCHR);
                    tr.Tag = objTD_VO_in;
                    // The VO returned by the service decides where the new node goes: a non-"0"
                    // dict id puts it under the current node (or under that node's parent), and
                    // "0" puts it at the tree root.
                    if (objTD_VO_in.strDICTID_CHR.Trim() != "0")
                    {
                        if (((TreeNode)m_objViewer.lbeType.Tag).Parent == null)
                        {
                            ((TreeNode)m_objViewer.lbeType.Tag).Nodes.Add(tr);
                        }
                        else
                        {
                            ((TreeNode)m_objViewer.lbeType.Tag).Parent.Nodes.Add(tr);
                        }
                    }
                    else
                    {
                        m_objViewer.treeView1.Nodes.Add(tr);
                    }
                    // The new node becomes both the current and the selected node, so saving again
                    // modifies it instead of inserting it a second time.
                    m_objViewer.lbeType.Tag = tr;
                    m_objViewer.treeView1.SelectedNode = tr;
                }
            }
            else
            {//修改
                Inf_clsTypeDictSvc typeDictService = null;
                try
                {
                    typeDictService = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>();
                    lngRes = typeDictService.m_lngModify(null, objTD_VO);
                }
                catch (Exception ex)
                {
                    clsLogText objText = new clsLogText();
                    objText.LogError("连接中间件clsTypeDictSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (typeDictService != null)
                    {
                        typeDictService = null;
                    }
                }
                if (lngRes > 0)
                {
                    MessageBox.Show("修改成功！");
                    // On success the node keeps its place in the tree and only its text and stored
                    // VO are replaced with the values read from the form.
                    TreeNode tre = m_objViewer.lbeType.Tag as TreeNode;
                    tre.Text = objTD_VO.strDICTNAME_VCHR;
                    tre.Tag = objTD_VO;
                }
            }
            // This runs after either branch, so a result of 0, including the 0 left after a logged
            // exception, shows the failure message.
            if (lngRes < 1)
            {
                MessageBox.Show("保存失败！");
            }
        }
        #endregion

        /// <summary>
        /// 删除
        /// </summary>
        public void m_mthDelete()
        {
            if (m_objViewer.lbeType.Tag == null)
            {
                return;
            }

            TreeNode currentNode = m_objViewer.lbeType.Tag as TreeNode;
            clsTypeDict_VO obj = currentNode.Tag as clsTypeDict_VO;
            // Stamps the current hjalriria onto the VO stored in the node before it is sent for
            // deletion.
            obj.m_strHjalririaId_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            DialogResult dr;
            // A "0" dict id marks a main node, and the prompt then warns that its child nodes will
            // be deleted as well.
            if (obj.strDICTID_CHR == "0")
            {
                dr = MessageBox.Show("当前节点是主节点，删除此节点将删除此节点的所有子节点，\n是否删除？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            else
            {
                dr = MessageBox.Show("是否删除此节点？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }

            if (dr == DialogResult.OK)
            {
                long lngRes = 0;
                Inf_clsTypeDictSvc typeDictService = null;
                try
                {
                    typeDictService = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>();
                    lngRes = typeDictService.m_lngDelete(null, obj);
                }
                catch (Exception ex)
                {
                    clsLogText objText = new clsLogText();
                    objText.LogError("连接中间件clsTypeDictSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (typeDictService != null)
                    {
                        typeDictService = null;
                    }
                }
                // Only a positive result changes the tree; after a result of 0 or a logged
                // exception the node stays in the view.
                if (lngRes > 0)
                {
                    MessageBox.Show("删除成功");
                    m_objViewer.treeView1.Nodes.Remove(currentNode);
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }
    }
}
