/*
 * Drives a Windows Forms screen that maintains examination items grouped under a department tree:
 * it builds the tree, fills the edit fields from a selected node, checks and saves items, deletes
 * them, and looks names up in a charge-item view. Each department row becomes a node whose
 * string[] Tag holds {id, kind}, where kind is 根, 部门 or 项目, and most methods branch on that second
 * element. Item nodes appear under a department only when m_mthExpand runs on it, replacing its
 * placeholder child with rows read for that department. The flag s_blnOper and the field itemID
 * carry state from node selection or a charge-grid pick through to m_SaveItemInfos: true means the
 * next save inserts, false means it updates the item keyed by itemID. Set_GUI_Apperance must run
 * before the other methods, since they reach every control through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// Controller for frmItem; it holds the form reference, the two data-access objects and the
    /// add/modify state that the event-handling methods below share and hand to one another.
    /// </summary>
    public class clsCtl_Item : clsController_Base
    {
        /// <summary>
        /// 部门访问对象
        /// </summary>
        public clsDcl_Depart objDepart = null;

        /// <summary>
        /// 项目维护界面引用
        /// </summary>
        private frmItem m_objViewer;

        /// <summary>
        /// 项目数据层
        /// </summary>
        private clsDcl_Item clsDomain;

        /// <summary>
        /// 保存项目的DataView
        /// </summary>
        public DataView dtvChargeItem;

        /// <summary>
        /// 为真说明是添加操作,为假说明是更改操作
        /// </summary>
        private bool s_blnOper;//是否是修改数据

        private DataView dtvItem;////保存科室信息的DataView
        private DataView dvDept;

        private string strTargetId = "";
        private TreeNode strTargeTreeNode = null;
        /// <summary>
        /// Item ID used by the next save. m_ChangeText sets it from the selected item node and
        /// m_SelectdgShow from the chosen charge row; m_mthClear resets it to empty. When it is
        /// empty, an add generates an ID from the item code instead.
        /// </summary>
        private string itemID = "";//选择添加项目时,该项目的ID

        /// <summary>
        /// Cache behind ItemsData. Because it is shared, readers take Copy() before filtering it,
        /// so a RowFilter set on a copy's DefaultView never changes what the next reader sees.
        /// </summary>
        private DataTable m_dtbItems = null;
        public DataTable ItemsData
        {
            get
            {
                // A null table or one with no rows counts as not loaded, so an empty result is
                // queried again on every read rather than being cached.
                if (m_dtbItems == null || m_dtbItems.Rows.Count <= 0)
                {
                    // An empty code is passed as the department argument. If the query throws,
                    // m_mthGetItems logs the error and returns null, and the property then returns
                    // that null to the caller.
                    m_dtbItems = m_mthGetItems("");
                    return m_dtbItems;
                }
                else
                    return m_dtbItems;
            }
        }
 
        /// <summary>
        /// Only the data-access objects are created here; m_objViewer stays null until
        /// Set_GUI_Apperance runs, so no form method may be called before that.
        /// </summary>
        public clsCtl_Item()
        {
            objDepart = new clsDcl_Depart();
            clsDomain = new clsDcl_Item();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any form that is not a frmItem. Every later
            // method reaches the controls through this reference.
            m_objViewer = (frmItem)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 显示科室项目信息
        /// </summary>
        public void m_mthInit()//显示科室项目信息
        {
            try
            {
                // The department tree is built first. The search box then receives a copy of the
                // cached items, so its data source never shares rows with the cache.
                m_mthFillDepartTree();
                // If ItemsData comes back null, Copy throws and the catch below only logs it,
                // leaving the tree built but the search box without data.
                m_mthSetSelectItem(ItemsData.Copy());
            }
            catch (Exception ex)
            {
                (new clsLogText()).LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 显示科室资料信息到树形菜单
        /// </summary>
        public void m_mthFillDepartTree()
        {
            this.m_objViewer.lsvDepartName.Nodes.Clear(); //清空所有的节点			
            // BeginUpdate suspends repainting while nodes are added; the finally block makes sure
            // the matching EndUpdate runs even when loading the departments fails.
            this.m_objViewer.lsvDepartName.BeginUpdate();



            DataTable objResultSetRoot = null;
            try
            {
                // m_mthGetDeptInfo returns null when its query throws. m_mthTreeViewControlInvoke
                // then does nothing, so the tree stays empty after the Clear above.
                objResultSetRoot = m_mthGetDeptInfo();
                m_mthTreeViewControlInvoke(this.m_objViewer.lsvDepartName, "Items", objResultSetRoot);
            }
            catch (Exception ex)
            {
                (new clsLogText()).LogError(ex.ToString());
            }
            finally
            {
                this.m_objViewer.lsvDepartName.EndUpdate(); //结束更新这个过程（窗体绘图通常是耗时的，比如从文件中读取）。该调用可以防止节点显示时间不超过实际时间的界面重绘
                // Only the first root node is expanded, which shows its first level of
                // departments; deeper departments stay collapsed.
                if (this.m_objViewer.lsvDepartName.Nodes.Count > 0)
                    this.m_objViewer.lsvDepartName.Nodes[0].Expand();
            }
        }
		
        /// <summary>
        /// 显示科室树,清空文本框中的内容
        /// </summary>
        public void m_mthInitDeptTreeView()
        {
            try
            {
                // Rebuilding the tree drops any item nodes loaded earlier. They reappear only when
                // m_mthExpand runs on their departments again.
                m_mthFillDepartTree();

                // Restores combo defaults after a save or delete. Index 0 is the first entry of
                // each list, and -1 leaves the two hint combos blank.
                this.m_objViewer.cboSex.SelectedIndex = 0;
                this.m_objViewer.cboHintLower.SelectedIndex = -1;
                this.m_objViewer.cboHintUpper.SelectedIndex = -1;
                this.m_objViewer.cboImage.SelectedIndex = 0;
                this.m_objViewer.cboInstFlag.SelectedIndex = 0;
                this.m_objViewer.cboPFlag.SelectedIndex = 0;
                this.m_objViewer.cboRecClusFlag.SelectedIndex = 0;
                this.m_objViewer.cboRecflag.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                (new clsLogText()).LogError(ex.ToString());
            }
        }		

        /// <summary>
        /// 当用户添加子节点或同级节点时，显示包含项目的个数，以及顺序号
        /// </summary>
        public void m_AddInfos()//当用户添加子节点或同级节点时，显示包含项目的个数，以及顺序号
        {
            string p_strDept = "";//查找的节点编码
            // Works out which department a new item goes under, from the selected node and its
            // first child, then calls m_mthAddItem to prepare the form for an add.
            if (this.m_objViewer.lsvDepartName.SelectedNode != null)//当选中一个节点
            {
                TreeNode Node = this.m_objViewer.lsvDepartName.SelectedNode;//得到选中的节点
                // A node with children is a department or root, and its first child tells what it
                // holds. Item children mean the node itself is the target. A placeholder child has
                // a null Tag, so nothing happens. A sub-department child shows the "choose a
                // specific department" message.
                if (Node.Nodes.Count > 0)//当该科室下有子节点时
                {
                    string[] strTag = (string[])Node.Nodes[0].Tag;//得到该节点的tag
                    if (null != strTag && strTag.Length > 1)//如果标签不为空
                    {
                        if (strTag[1] == "项目")//如果第一个子节点是项目,则一定就是大类别,因为只有大类别下面才有项目
                        {
                            p_strDept = ((string[])Node.Tag)[0];//得到科室编码
                            this.m_objViewer.txtDepartName.Text = Node.Text;

                            m_mthAddItem(p_strDept);
                        }
                        else//没有选择项目则显示
                            System.Windows.Forms.MessageBox.Show("科室名称不能为空，请选择具体的科室！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // A leaf is either an item, whose parent department is used, or a department
                    // or root without children, which is used itself. For example, selecting an
                    // item under department D01 gives p_strDept "D01" and shows the parent's text
                    // as the department name.
                    string[] strTag = (string[])Node.Tag;
                    if (null != strTag && strTag.Length > 1)
                    {
                        if (strTag[1] == "项目")
                        {
                            p_strDept = ((string[])Node.Parent.Tag)[0];//父节点的编码
                            this.m_objViewer.txtDepartName.Text = Node.Parent.Text;//追加父节点

                            m_mthAddItem(p_strDept);
                        }
                        else
                        {
                            p_strDept = strTag[0];//大类别
                            this.m_objViewer.txtDepartName.Text = Node.Text;

                            m_mthAddItem(p_strDept);
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中节点！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 获取部门下项目的个数和顺序号
        /// </summary>
        /// <param name="p_strDeptId"></param>
        private void m_mthAddItem(string p_strDeptId)////获取部门下项目的个数和顺序号
        {
            string p_strDept = p_strDeptId;
            
            // Clearing first also sets s_blnOper to false and itemID to empty. That is why add
            // mode is switched on only at the end of this method.
            m_mthClear();	//清除所有信息
            clsItem_VO[] lstrList;
            int lintDisp = 0;	//序号
						
            // Every returned entry overwrites the order box, so the last entry in the returned
            // order decides the value. An empty order gives "1"; otherwise the box gets that order
            // plus one, so a last order of "7" gives "8". A non-numeric order makes int.Parse
            // throw. When nothing is returned, the box keeps its previous text, since m_mthClear
            // does not touch it.
            if (this.objDepart.m_GetItemIDandDisporder(p_strDept, out lstrList)>0)	//获得该科室的所有项目的序号
            {
                for (int i = 0; i < lstrList.Length; i++)
                {
                    if (lstrList[i].m_strDisporder_chr == "")
                        this.m_objViewer.txtDisporder.Text = "1";
                    else
                    {
                        lintDisp = int.Parse(lstrList[i].m_strDisporder_chr) + 1;
                        this.m_objViewer.txtDisporder.Text = lintDisp.ToString();
                    }
                }
            }
            // Add mode: the next m_SaveItemInfos inserts a new item under p_strDeptId instead of
            // updating itemID.
            this.s_blnOper = true;
        }

        /// <summary>
        /// 在触发TreeView的AfterSelect事件时操作，将选中的节点得相关信息显示在相应的texbox
        /// </summary>
        public void m_ChangeText()
        {
            if (this.m_objViewer.lsvDepartName.SelectedNode != null)
            {
                // Index 1 of the Tag is the node kind. It chooses between showing an existing
                // item, preparing an add under a department, and clearing the form.
                string[] strTag = (string[])this.m_objViewer.lsvDepartName.SelectedNode.Tag;
                if (this.m_objViewer.lsvDepartName.SelectedNode.Parent != null)
                {
                    string[] strParentTag = (string[])this.m_objViewer.lsvDepartName.SelectedNode.Parent.Tag;
                }
				
                if (strTag[1] == "项目")//根据节点类型得到相关信息，赋值给相关属性
                {
                    clsItem_VO objItem = null;
                    // Item nodes sit directly under their department, so the parent's text is the
                    // department name shown in the form.
                    this.m_objViewer.txtDepartName.Text = this.m_objViewer.lsvDepartName.SelectedNode.Parent.Text;//部门名称
                    this.itemID = strTag[0];//项目编码

                    // The fields are filled only when the lookup returns a positive count and a
                    // non-null object; otherwise the form keeps its previous contents and mode.
                    if (this.objDepart.m_GetAllInfosbyItmeName(itemID, out objItem) > 0 && null != objItem)
                    {
                        if (objItem.m_strDisporder_chr.ToString().Length == 0)
                        {
                            // An empty stored display order is shown as "00" instead of a blank
                            // box.
                            this.m_objViewer.txtDisporder.Text = "00";////序号
                        }
                        else
                        {
                            this.m_objViewer.txtDisporder.Text = objItem.m_strDisporder_chr.ToString();
                        }
                        this.m_objViewer.txtItemName.Text = objItem.m_strItemname_vchr.ToString().Trim(); //名称
                        this.m_objViewer.txtItemCode.Text = objItem.m_strItemcode_vchr.ToString().Trim();//编码
                        // The stored sex code is used directly as the combo index. Save writes "0"
                        // for 全部, "1" for 男 and "2" for 女, so the combo must list them in that
                        // order for a value to round-trip.
                        this.m_objViewer.cboSex.SelectedIndex = int.Parse(objItem.m_strSex_chr);//性别
                        this.m_objViewer.txtItemUnit.Text = objItem.m_strItemunit_vchr.ToString().Trim();//单位
                        this.m_objViewer.txtPrice.Text = objItem.m_strPrice_dec.ToString().Trim();//价格
                        // Flag codes go through m_intCheckEmpty: "1" selects index 0, any other
                        // number selects index 1, and empty leaves no selection.
                        this.m_objViewer.cboRecflag.SelectedIndex = m_intCheckEmpty(objItem.m_strRecflag_chr);////结果录入标志
                        this.m_objViewer.txtPyCode.Text = objItem.m_strPycode_vchr.ToString().Trim();//简码
                        this.m_objViewer.txtWmCode.Text = objItem.m_strWbcode_vchr.ToString().Trim();//五笔码
                        this.m_objViewer.txtSefdefcode.Text = objItem.m_strSefdefcode_vchr.ToString().Trim();//自定义简码
                        this.m_objViewer.txtRefLower.Text = objItem.m_strReflower_vchr.ToString().Trim();////参考值下限
                        this.m_objViewer.txtRefUpper.Text = objItem.m_strRefupper_vchr.Trim();////参考值上限
                        this.m_objViewer.txtRefResult.Text = objItem.m_strRefresult_vchr.Trim();//参考结果
                        this.m_objViewer.cboInstFlag.SelectedIndex = m_intCheckEmpty(objItem.m_strInstflag_chr.Trim());//禁用标志
                        // These three combos are set by Text rather than SelectedIndex, using the
                        // stored string as it is.
                        this.m_objViewer.cboRecClusFlag.Text = objItem.m_strRepclustype_chr.Trim();//复诊间隔类型
                        this.m_objViewer.cboPFlag.SelectedIndex = m_intCheckEmpty(objItem.m_strPrtflag_chr);//打印标志
                        this.m_objViewer.cboHintUpper.Text = objItem.m_strHintupper_vchr.Trim();//提示上限标记
                        this.m_objViewer.cboHintLower.Text = objItem.m_strHintlower_vchr.Trim();//提示下限标记
                        this.m_objViewer.cboImage.SelectedIndex = m_intCheckEmpty(objItem.m_strImageflag_chr);//获取相关图片标志
                        this.m_objViewer.txtImageName.Text = objItem.m_strImagename_vchr.ToString().Trim();//图片名字
                        // Bold is ticked only for the exact value "1". The charge and PE boxes
                        // below are ticked for any value other than "0", an empty string included.
                        this.m_objViewer.cboBoldFlag.Checked = objItem.m_strBoldflag_chr == "1" ? true : false;//体检报告单是否展示粗体
                        this.m_objViewer.chkCharge.Checked = objItem.m_strChargeflag == "0" ? false :true;//是否是收费科室
                        this.m_objViewer.chkPeflag.Checked = objItem.m_strPeflag == "0" ? false : true;//是否是体检项目
                        this.m_objViewer.txtCommName.Text = objItem.m_strCommName.Trim();//通用名称
                        // The stored result type is used as the combo index, matching save, which
                        // stores SelectedIndex back.
                        this.m_objViewer.cboResultType.SelectedIndex = objItem.m_intResultType;//结果类型
                        // Showing an existing item switches to modify mode, so a save now updates
                        // the record keyed by itemID.
                        this.s_blnOper = false;
                    }
                }
                else if (strTag[1] == "部门")
                {
                    // Selecting a department starts an add under it, with the next display order
                    // already filled in.
                    this.m_AddInfos();
                }
                else
                {
                    // Root nodes and any other kind clear the department, order and all item
                    // fields.
                    this.m_objViewer.txtDepartName.Text = "";
                    this.m_objViewer.txtDisporder.Text = "";
                    this.m_mthClear();
                }
            }
            
        }

        /// <summary>
        /// Maps a stored flag to a combo index. For example, "0" gives 1, " 1" gives 0 after
        /// trimming, and "" or null gives -1. Text that is not a number makes Convert.ToInt16 throw
        /// FormatException.
        /// </summary>
        private int m_intCheckEmpty(string p_strCombo)
        {
            if (string.IsNullOrEmpty(p_strCombo))
                return -1;
            if (Convert.ToInt16(p_strCombo.Trim()) != 1)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// 添加或修改项目信息
        /// </summary>
        public long m_SaveItemInfos()
        {
            // Input checks come first. Each failure shows a message and returns -1 before anything
            // is written to the database.
            if (this.m_objViewer.txtDepartName.Text == "")//科室名称不能为空
            {
                System.Windows.Forms.MessageBox.Show("科室名称不能为空，请选择具体的科室！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return -1;
            }
            if (this.m_objViewer.txtItemName.Text == "" || this.m_objViewer.cboSex.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("项目名或性别不能为空！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return -1;
            }
            if (this.m_objViewer.txtItemCode.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("项目代码不能为空！请在输入项目名称之后，按Enter，系统会自动生成！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                this.m_objViewer.txtItemName.Focus();
                return -1;
            }
            if (this.m_objViewer.txtCommName.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("项目通用名不能为空！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                this.m_objViewer.txtCommName.Focus();
                return -1;
            }
            // When the name box is disabled, an empty itemID is rejected, because only a
            // charge-grid pick or a selected item sets it.
            if (this.itemID == "" && this.m_objViewer.txtItemName.Enabled == false)
            {
                System.Windows.Forms.MessageBox.Show("请先查找具体要添加的项目！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return -1;
            }
            string p_strDept = "";//得到选中节点的标签信息，进行操作
            // A node must be selected. Its Tag kind decides which department ID the item is saved
            // under.
            string[] strTag = (string[])this.m_objViewer.lsvDepartName.SelectedNode.Tag;
            clsItem_VO objItemVO = null;//项目值对象
            // Modify mode skips the ID check. Add mode continues only if m_bolValidateItemID
            // accepts itemID; it returns true for an unused ID, which the loop in m_strGenerateId
            // relies on. Otherwise control goes to the "already added" message, which shows the
            // existing item's department, ID and name when they are returned.
            if (this.s_blnOper == false || (this.s_blnOper == true && this.objDepart.m_bolValidateItemID(this.itemID, out objItemVO)))
            {
                // Department and root nodes give their own ID; an item node gives its parent
                // department's ID.
                if (strTag[1] == "部门" || strTag[1] == "根")
                    p_strDept = strTag[0];//得到部门编码
                else if (strTag[1] == "项目")
                {
                    //父商品类别
                    strTag = (string[])this.m_objViewer.lsvDepartName.SelectedNode.Parent.Tag;
                    p_strDept = strTag[0];//得到父节点的编码
                }

                clsItem_VO objItem = new clsItem_VO();
                objItem.m_strDeptid_chr = p_strDept;
                // An ID from a selection or a charge-grid pick wins. Otherwise one is generated
                // from the numeric item code, and an empty result, caused by a clash with the
                // charge table, aborts the save with -1.
                if (this.itemID != "")
                    objItem.m_strItemid_chr = this.itemID;	//项目编码
                else if (m_strGenerateId(this.m_objViewer.txtItemCode.Text) != "")
                    objItem.m_strItemid_chr = m_strGenerateId(this.m_objViewer.txtItemCode.Text);
                else
                    return -1;

                objItem.m_strItemcode_vchr = this.m_objViewer.txtItemCode.Text.Trim();//项目代码
                objItem.m_strItemname_vchr = this.m_objViewer.txtItemName.Text.Trim();//项目名称
                objItem.m_strItemunit_vchr = this.m_objViewer.txtItemUnit.Text.Trim();//项目单位
                objItem.m_strReflower_vchr = this.m_objViewer.txtRefLower.Text.Trim();//参考值下限
                objItem.m_strRefupper_vchr = this.m_objViewer.txtRefUpper.Text.Trim();//参考值上限
                objItem.m_strRefresult_vchr = this.m_objViewer.txtRefResult.Text.Trim();//参考结果
				
				//上下限标志
                objItem.m_strHintlower_vchr = this.m_objViewer.cboHintLower.Text.Trim();
                objItem.m_strHintupper_vchr = this.m_objViewer.cboHintUpper.Text.Trim();
				
                // Sex text is mapped to the codes 0, 1 and 2; any other text leaves the field at
                // its default value.
                if (this.m_objViewer.cboSex.Text == "全部")//性别
                {
                    objItem.m_strSex_chr = "0";
                }
                else if (this.m_objViewer.cboSex.Text == "男")
                {
                    objItem.m_strSex_chr = "1";
                }
                else if (this.m_objViewer.cboSex.Text == "女")
                {
                    objItem.m_strSex_chr = "2";
                }
                objItem.m_strImagename_vchr = this.m_objViewer.txtImageName.Text.Trim();//项目图片名
                objItem.m_strDisporder_chr = this.m_objViewer.txtDisporder.Text.Trim();//结果顺序
                objItem.m_strPycode_vchr = this.m_objViewer.txtPyCode.Text.Trim();
                // Pinyin and custom codes longer than 10 characters are rejected. The Wubi code
                // below is instead cut to 10 characters and written back into its box.
                if (this.m_objViewer.txtPyCode.Text.Trim().Length > 10)//拼音简码
                {
                    System.Windows.Forms.MessageBox.Show("拼音简码的长度不可超过10个", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    this.m_objViewer.txtPyCode.Focus();
                    this.m_objViewer.txtPyCode.SelectionStart = this.m_objViewer.txtPyCode.Text.Length - 1;
                    return -1;
                }
				
                objItem.m_strSefdefcode_vchr = this.m_objViewer.txtSefdefcode.Text.Trim();//自定义码
                if (this.m_objViewer.txtSefdefcode.Text.Trim().Length > 10)
                {
                    System.Windows.Forms.MessageBox.Show("自定义码的长度不可超过10个", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    this.m_objViewer.txtSefdefcode.Focus();
                    this.m_objViewer.txtSefdefcode.SelectionStart = this.m_objViewer.txtSefdefcode.Text.Length - 1;

                    return -1;
                }

                // For example, a 12-character Wubi code keeps its first 10 characters, and the box
                // is updated to show the shortened value.
                if (this.m_objViewer.txtWmCode.Text.Trim().Length > 10)//五笔码
                {
                    objItem.m_strWbcode_vchr = this.m_objViewer.txtWmCode.Text.Substring(0, 10);
                    this.m_objViewer.txtWmCode.Text = objItem.m_strWbcode_vchr;
                }
                else
					objItem.m_strWbcode_vchr = this.m_objViewer.txtWmCode.Text.Trim();
				
                // Each combo is mapped from its display text: 启用 and 禁用 give "1" and "0". Text
                // that matches neither leaves that flag unset on the value object.
                if (this.m_objViewer.cboInstFlag.Text == "启用")//禁用标志
                    objItem.m_strInstflag_chr = "1";
                else if (this.m_objViewer.cboInstFlag.Text == "禁用")
                    objItem.m_strInstflag_chr = "0";

                if (this.m_objViewer.cboRecflag.Text == "不接收")//结果录入标志
					objItem.m_strRecflag_chr = "0";
                else if (this.m_objViewer.cboRecflag.Text == "接收")
					objItem.m_strRecflag_chr = "1";
				
				objItem.m_strRepclustype_chr = this.m_objViewer.cboRecClusFlag.Text;//复诊间隔类型
                if (this.m_objViewer.cboPFlag.Text == "打印")//打印标志
					objItem.m_strPrtflag_chr = "1";
                else if (this.m_objViewer.cboPFlag.Text == "不打印")
					objItem.m_strPrtflag_chr = "0";

                // The item code is taken again here and checked against a 20-character limit,
                // after m_strGenerateId may already have used it.
                objItem.m_strItemcode_vchr = this.m_objViewer.txtItemCode.Text.Trim();//项目代码
                if (this.m_objViewer.txtItemCode.Text.Trim().Length > 20)
                {
                    System.Windows.Forms.MessageBox.Show("项目代码的长度不可超过20个", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    return -1;
                }
                if (this.m_objViewer.txtPrice.Text.Trim().Length > 0)//价格
                {
                    // float.Parse throws on text that is not a number, and nothing in this method
                    // catches it. An empty price is saved as 0 and written back to the box as "0".
                    objItem.m_strPrice_dec = float.Parse(this.m_objViewer.txtPrice.Text.Trim());
                }
                else
                {
                    this.m_objViewer.txtPrice.Text = "0";
                    objItem.m_strPrice_dec = 0;
                }
                if (this.m_objViewer.cboImage.Text == "有")//是否有图片
                {
                    objItem.m_strImageflag_chr = "1";
                }
                else if (this.m_objViewer.cboImage.Text == "无")
                {
                    objItem.m_strImageflag_chr = "0";
                }

                objItem.m_strBoldflag_chr = this.m_objViewer.cboBoldFlag.Checked ? "1" : "0";//体检报告单是否展示粗体
                objItem.m_strChargeflag = this.m_objViewer.chkCharge.Checked ? "1" : "0";
                objItem.m_strPeflag = this.m_objViewer.chkPeflag.Checked ? "1" : "0";
                objItem.m_strCommName = this.m_objViewer.txtCommName.Text.Trim();
               
                // A result type is required. The list is dropped down to prompt the user to choose
                // one.
                if (this.m_objViewer.cboResultType.SelectedIndex == -1)
                {
                    MessageBox.Show(this.m_objViewer, "请选择数据类型。", "提示", MessageBoxButtons.OK);

                    this.m_objViewer.cboResultType.Focus();
                    this.m_objViewer.cboResultType.DroppedDown = true;
                    return -1;
                }
                // The index is stored as the result type. 0 produces a single 异常 rule; any other
                // index produces a 偏高 rule and a 偏低 rule.
                objItem.m_intResultType = this.m_objViewer.cboResultType.SelectedIndex;
                if (this.s_blnOper == true)//添加
                {
                    // Both add and modify need either the charge flag or the PE flag ticked before
                    // anything is written.
                    if ((this.m_objViewer.chkCharge.Checked == false) && (this.m_objViewer.chkPeflag.Checked == false))
                    {
                        System.Windows.Forms.MessageBox.Show("如果您输入的信息并非来自收费信息表，请选择体检项目复选框", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return -1;
                    }
                    clsCreateChinaCode objCCC = new clsCreateChinaCode();

                    clsPEDiseaseAudittion_VO[] DeaVOList;
                    clsPEFormula_entry_VO[] FEVOList;
                    clsPEFormula_VO[] FVOList;

                    //这里需要取得当前最大的诊断公式编号
                    string strFormulaNO=null;
                    int intFormulaNO=0;
                    // The returned code must contain an underscore followed by an integer, because
                    // the part after the first underscore is parsed with Convert.ToInt32.
                    clsDomain.m_lngGetNewFormulaNO(out strFormulaNO);
                    intFormulaNO=System.Convert.ToInt32(strFormulaNO.Split('_')[1]);
                    // Result type 0 builds one disease entry named after the item plus 异常, and one
                    // formula that fires when the string result differs from the reference result.
                    if (objItem.m_intResultType == 0)
                    {
                        DeaVOList = new clsPEDiseaseAudittion_VO[1];
                        FVOList = new clsPEFormula_VO[1];
                        FVOList[0] = new clsPEFormula_VO();
                        FEVOList = new clsPEFormula_entry_VO[1];
                        FEVOList[0] = new clsPEFormula_entry_VO();

                        DeaVOList[0] = new clsPEDiseaseAudittion_VO();
                        
                        FillDeaValue(ref DeaVOList[0], objItem, "异常");
                        FillFormulaValue(strFormulaNO, 0, ref FVOList[0], ref FEVOList[0], DeaVOList[0], objItem);
                    }
                    else
                    {
                        // Other types build a 偏高 pair using the returned formula code and a 偏低
                        // pair using the next number with an "f_" prefix. For example, "f_41"
                        // gives "f_41" for 偏高 and "f_42" for 偏低.
                        DeaVOList = new clsPEDiseaseAudittion_VO[2];
                        FVOList = new clsPEFormula_VO[2];
                        FEVOList = new clsPEFormula_entry_VO[2];
                        DeaVOList[0] = new clsPEDiseaseAudittion_VO();
                        DeaVOList[1] = new clsPEDiseaseAudittion_VO();
                       
                        FVOList[0] = new clsPEFormula_VO();
                        FVOList[1] = new clsPEFormula_VO();
                        FEVOList[0] = new clsPEFormula_entry_VO();
                        FEVOList[1] = new clsPEFormula_entry_VO();

                        FillDeaValue(ref DeaVOList[0], objItem, "偏高");
                        FillFormulaValue(strFormulaNO,1, ref FVOList[0], ref FEVOList[0], DeaVOList[0], objItem);

                        intFormulaNO++;
                        strFormulaNO = "f_" + intFormulaNO.ToString();
                        FillDeaValue(ref DeaVOList[1], objItem, "偏低");
                        FillFormulaValue(strFormulaNO,2, ref FVOList[1], ref FEVOList[1], DeaVOList[1], objItem);
                    }

                    // The item, disease, formula and entry records go to m_InsertItemInfos in one
                    // call, and a positive return counts as success.
                    if (this.objDepart.m_InsertItemInfos(objItem, DeaVOList, FVOList, FEVOList) > 0L)
                        System.Windows.Forms.MessageBox.Show("添加成功!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        System.Windows.Forms.MessageBox.Show("添加失败!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Back to modify mode, so a second save without a new selection does not
                    // insert again.
                    this.s_blnOper = false;

                }
                else//修改
                {
                    if ((this.m_objViewer.chkCharge.Checked == false) && (this.m_objViewer.chkPeflag.Checked == false))
                    {
                        System.Windows.Forms.MessageBox.Show("如果您输入的信息并非来自收费信息表，请选择体检项目复选框", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return -1;
                    }

                    // Updates the record keyed by itemID with the edited values; a positive return
                    // counts as success.
                    if (this.objDepart.m_lngUpdateItem(this.itemID, objItem) > 0L)
                        System.Windows.Forms.MessageBox.Show("修改成功!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        System.Windows.Forms.MessageBox.Show("修改失败!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

                // After either outcome the tree is rebuilt, and m_Adandon clears the form and the
                // tree selection, so the user has to select a node again to continue.
                strTargetId = objItem.m_strItemid_chr;
                this.m_mthInitDeptTreeView();
                m_Adandon();
                if (strTargeTreeNode != null)
                {
                    m_objViewer.lsvDepartName.SelectedNode = strTargeTreeNode;
                }
                strTargeTreeNode = null;
            }
            else
            {
                string strMessage = "该项目已经添加!";
                if (null != objItemVO)
                {
                    strMessage += "（" + objItemVO.m_strDeptName_vchr + " " + objItemVO.m_strItemid_chr + " " + objItemVO.m_strItemname_vchr + "）";
                }
                System.Windows.Forms.MessageBox.Show(strMessage, "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
            // Returns 1 once the input checks pass, whether the insert or update succeeded,
            // failed, or the ID was already in use. Only input rejections return -1.
            return 1;
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        public void m_DeleteItem()
        {
            string strItemId = "";//项目编码
            if (this.m_objViewer.lsvDepartName.SelectedNode != null)
            {
                string[] strTag = (string[])this.m_objViewer.lsvDepartName.SelectedNode.Tag;
                // Only item nodes can be deleted; their Tag holds the item ID at index 0.
                if (strTag[1] == "项目")
                {
                    string strItemName = this.m_objViewer.txtItemName.Text.Trim();//项目名称
                    // The record is deleted only when the user confirms with OK; Cancel leaves the
                    // item, tree and form unchanged.
                    if (System.Windows.Forms.MessageBox.Show("您确定要删除项目:“" + strItemName + "”吗?", "删除提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)//确定删除
                    {
                        strItemId = strTag[0];
                        this.objDepart.m_DeleteItem(strItemId);//删除项目
                        m_mthInitDeptTreeView();//重载菜单
                        string strNodeName = m_objViewer.txtDepartName.Text.Trim();
                        // Nodes.Find searches node Name across all levels. The loop examines only
                        // the first result, because it breaks after one pass whether or not the
                        // text matched.
                        TreeNode[] objNodes= m_objViewer.lsvDepartName.Nodes.Find(strNodeName, true);
                        foreach (TreeNode objNode in objNodes)
                        {
                            if (objNode.Text == strNodeName)
                            {
                                m_objViewer.lsvDepartName.SelectedNode = objNode;
                            }
                            break;
                        }
                        System.Windows.Forms.MessageBox.Show(" 项目记录已经删除", "删除提示", System.Windows.Forms.MessageBoxButtons.OK);
                        // m_Adandon then clears the form, the department and order boxes, and the
                        // tree selection.
                        m_Adandon();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请选择具体要删除的项目！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择具体要删除的项目！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 清除项目内容
        /// </summary>
        private void m_mthClear()
        {
            this.m_objViewer.txtImageName.Text = "";
            this.m_objViewer.txtItemName.Text = "";
            this.m_objViewer.txtItemUnit.Text = "";
            this.m_objViewer.txtPyCode.Text = "";
            this.m_objViewer.txtRefLower.Text = "";
            this.m_objViewer.txtRefResult.Text = "";
            this.m_objViewer.txtRefUpper.Text = "";
            this.m_objViewer.txtSefdefcode.Text = "";
            this.m_objViewer.txtWmCode.Text = "";
            this.m_objViewer.cboHintLower.SelectedIndex = -1;
            this.m_objViewer.cboHintUpper.SelectedIndex = -1;
            this.m_objViewer.cboInstFlag.Text = "";
            this.m_objViewer.cboPFlag.Text = "";
            this.m_objViewer.cboRecClusFlag.Text = "";
            this.m_objViewer.cboRecflag.Text = "";
            this.m_objViewer.cboSex.Text = "";
            this.m_objViewer.txtItemCode.Text = "";
            this.m_objViewer.txtPrice.Text = "";

            // The image flag defaults to index 1, while the other combos are blanked by text or
            // set to -1.
            this.m_objViewer.cboImage.SelectedIndex = 1;

            this.m_objViewer.cboBoldFlag.Checked = false;
            this.m_objViewer.chkCharge.Checked = false;
            this.m_objViewer.chkPeflag.Checked = false;
            this.m_objViewer.txtCommName.Text = "";
            this.m_objViewer.cboResultType.SelectedIndex = -1;
            // Also drops itemID and returns to modify mode, so a caller that wants add mode must
            // set s_blnOper afterwards, as m_mthAddItem does.
            this.itemID = "";
            this.s_blnOper = false;
        }

        /// <summary>
        /// 放弃信息设置
        /// </summary>
        public void m_Adandon()//放弃信息设置
        {
            // Clears the department and order boxes that m_mthClear leaves alone, then the form
            // fields, then the tree selection.
            this.m_objViewer.txtDepartName.Text = "";
            this.m_objViewer.txtDisporder.Text = "";
            m_mthClear();
			this.m_objViewer.lsvDepartName.SelectedNode = null;
        }
        public void m_Close()
        {
            (m_objViewer as Form).Close();
        }


        /// <summary>
        /// datagridview中显示收费表中的所有体检科室,根据节点静态绑定值查询
        /// </summary>
        public void m_GetChargeitem()
        {
            // A department must already be chosen through the tree, since a new item is always
            // saved under one.
            if (this.m_objViewer.txtDepartName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("科室名称不能为空，请选择具体的科室！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                ////清空项目名称中的数据
                this.m_objViewer.txtItemName.Clear();
                this.m_objViewer.txtItemName.Focus();
                return;
            }
            // Single quotes are doubled so the typed text stays inside the quoted RowFilter
            // literal; for example, O'K becomes O''K.
            string lstrItemName = this.m_objViewer.txtItemName.Text.Trim().Replace("'", "''");


            // dtvChargeItem must be assigned before this runs, because this class never assigns
            // it. The filter is a prefix match on name, code, pinyin or Wubi code, so typing "ab"
            // keeps every row where any of them starts with "ab".
            this.dtvChargeItem.RowFilter = "itemname_vchr like '" + lstrItemName + "%'" + "or itemcode_vchr like '" + lstrItemName + "%'" + "or itempycode_chr like '" + lstrItemName + "%'" + "or itemwbcode_chr like '" + lstrItemName + "%'"; ;//名称
            this.dtvChargeItem.Sort  = "itemname_vchr,itemcode_vchr,itempycode_chr,itemwbcode_chr";//只支持升序
			
            if (this.dtvChargeItem.Count > 0)//如果查询结果集大于零
            {
                // DataSource is reset to null and column generation is turned off before
                // rebinding, so the grid keeps its designer-defined columns and binds them to the
                // new view.
                this.m_objViewer.dgShow.DataSource = null;
                this.m_objViewer.dgShow.Focus();//得到制定焦点
                // A height of 190 makes the grid visible; m_SelectdgShow hides it again by setting
                // the height to 0.
                this.m_objViewer.dgShow.Height = 190;//设置为显示状态
                this.m_objViewer.dgShow.AutoGenerateColumns = false;////用户通过VS编辑器可以录入列，手动设置该属性为假
                this.m_objViewer.dgShow.DataSource = this.dtvChargeItem;
            }
            else
            {
                ////如果是添加操作，则弹出没有项目的提示信息
                if (m_objViewer.OperType == 1)
                {
                    // With no match and OperType 1, only a message is shown. Any other OperType
                    // takes the next code from m_strGetMaxitemCode, moves focus to the common name
                    // and enables the price box for manual entry.
                    System.Windows.Forms.MessageBox.Show("没有相匹配的收费项目，请重新输入！");
                    return;
                }
                else
                {
                    ////根据右键带进的编码分类给自动生成一个项目编码
                    this.m_objViewer.txtItemCode.Text = this.m_strGetMaxitemCode();
                    this.m_objViewer.txtCommName.Focus();
                    this.m_objViewer.txtPrice.Enabled = true;//在自动生成项目编码时，把项目金额可编辑状态。
                }
            }
		
        }

        /// <summary>
        /// 得到最大的收费项目编码
        /// </summary>
        /// <returns></returns>
        public string m_strGetMaxitemCode()
        {
            // Delegates to the item data layer. m_GetChargeitem puts the result in the code box
            // when no charge item matches.
            return this.clsDomain.m_strGetMaxItemcode();
        }

        /// <summary>
        /// DataGridView中显示所有体检科室
        /// </summary>
        public void m_SelectdgShow()
        {
            // With no selected row, only the combo defaults at the end of this method are applied.
            if (this.m_objViewer.dgShow.SelectedRows.Count > 0)
            {
                this.m_objViewer.dgShow.Height = 0;//不显示
                // The row index comes from the form's index field, while the item ID further down
                // is read from CurrentRow.
                int p_index = m_objViewer.index;

                int iLength = 0;
                if (this.m_objViewer.dgShow.Rows[p_index].Cells[0].Value != null)
                {
                    this.m_objViewer.txtItemName.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[0].Value.ToString();//将选中的项目名称添加到名称文本框中
                    // Grid cells are read by position: 0 name, 1 code, 2 pinyin, 3 Wubi, 5 price,
                    // 6 item ID, 7 common name. Pinyin and Wubi are cut to 10 characters, the
                    // limits m_SaveItemInfos checks.
                    iLength = this.m_objViewer.dgShow.Rows[p_index].Cells[2].Value.ToString().Length;
                    if (iLength != 0)
                    {
                        if (iLength > 10)
                            this.m_objViewer.txtPyCode.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[2].Value.ToString().Substring(0, 10);//将选中的拼音代码添加到拼音文本框
                        else
                            this.m_objViewer.txtPyCode.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[2].Value.ToString();//将选中的拼音代码添加到拼音文本框
                    }
                    else
                        this.m_objViewer.txtPyCode.Text = "";

                    iLength = this.m_objViewer.dgShow.Rows[p_index].Cells[3].Value.ToString().Length;
                    if (iLength != 0)
                    {
                        if (iLength > 10)
                            this.m_objViewer.txtWmCode.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[3].Value.ToString().Substring(0, 10);//将选中的五笔代码添加到五笔文本框
                        else
                            this.m_objViewer.txtWmCode.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[3].Value.ToString();//将选中的五笔代码添加到五笔文本框
                    }
                    else
                        this.m_objViewer.txtWmCode.Text = "";

                    this.m_objViewer.txtItemCode.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[1].Value.ToString();//将选中的项目编码添加到项目编码文本框
                    this.m_objViewer.txtPrice.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[5].Value.ToString();//添加价格

                    ////确定字段
                    this.m_objViewer.chkCharge.Checked = true;
                    // The item has just been marked as coming from the charge table, which
                    // satisfies the charge-or-PE check on save. A null common-name cell leaves
                    // that box as it was.
                    if (this.m_objViewer.dgShow.Rows[p_index].Cells[7].Value != null)
                        this.m_objViewer.txtCommName.Text = this.m_objViewer.dgShow.Rows[p_index].Cells[7].Value.ToString();//将选中的项目编码添加到项目编码文本框
                    // Setting itemID makes the next add reuse this charge item's ID instead of
                    // generating one from the code.
                    itemID = this.m_objViewer.dgShow.CurrentRow.Cells[6].Value.ToString();//为文本框中项目ID属性赋值
                }
            }
            // These defaults are applied even when no grid row was selected.
            this.m_objViewer.cboSex.Focus();//使光标位置停留在性别下拉框中
            this.m_objViewer.cboImage.SelectedIndex = 0;//有图像标志
            this.m_objViewer.cboInstFlag.SelectedIndex = 0;//可用
            this.m_objViewer.cboPFlag.SelectedIndex = 0;//打印
        }

        /// <summary>
        /// 添加项目时自动生成项目编码 	
        /// </summary>
        /// <param name="p_ItemCode"></param>
        /// <returns></returns>
        private string m_strGenerateId(string p_ItemCode)//自动生成项目ID
        {
            string p_strId = "";
            clsItem_VO objItem = null;
            // Starting one below the code lets the first loop pass test the code itself. The code
            // must be numeric or Convert.ToInt64 throws, and leading zeros are lost, so "0012"
            // becomes 12.
            p_ItemCode = Convert.ToString(Convert.ToInt64(p_ItemCode) - 1);
            // Counts up one at a time until m_bolValidateItemID returns true, meaning the ID is
            // not yet in use; each pass makes one database check.
            do
            {
                p_ItemCode = Convert.ToString(Convert.ToInt64(p_ItemCode) + 1);
                // Numbers under 9 digits get "99" plus an 8-digit padded value, so 1234 gives
                // "9900001234". Longer numbers are left-padded to 10 digits, so 123456789 gives
                // "0123456789", and numbers of 11 or more digits stay as they are.
                if (p_ItemCode.Length < 9)
                {
                    p_strId = "99" + p_ItemCode.PadLeft(8, '0');
                }
                else
                {
                    p_strId = p_ItemCode.PadLeft(10, '0');
                }
            } while (!objDepart.m_bolValidateItemID(p_strId, out objItem));//若该项目编码在数据库中，循环

            //收费项目中是否已有该编码
            dtvChargeItem.RowFilter = "1=1";
            // A clash with an existing charge item ID is reported and returns "", which
            // m_SaveItemInfos treats as an abort. The filter stays on the view until the next
            // m_GetChargeitem replaces it.
            dtvChargeItem.RowFilter = "itemid_chr='" + p_strId + "'";
            if (dtvChargeItem.Count > 0)
            {
                MessageBox.Show("新加项目ID与收费表项目ID有重复，请重新输入！");
                return "";
            }
            return p_strId;
        }

        public void FillDeaValue(ref clsPEDiseaseAudittion_VO ValueObj,clsItem_VO ItemVO,string strSubDeaName)
       {
            clsCreateChinaCode objCCC = new clsCreateChinaCode();

            ValueObj.m_strDeaCode = clsDomain.m_strGetMaxDeaCode();
            // The name and description are the item name plus the suffix, so item 血糖 with 偏高 gives
            // 血糖偏高. The pinyin and Wubi codes are generated from that name.
            ValueObj.m_strDeaName = ItemVO.m_strItemname_vchr +  strSubDeaName; 
            ValueObj.m_strDeaDescription = ValueObj.m_strDeaName;
            ValueObj.m_strDeaSuggestion = "";
            ValueObj.m_strPycode = objCCC.m_strCreateChinaPinyinCode(ValueObj.m_strDeaName);
            ValueObj.m_strWbcode = objCCC.m_strCreateChinaWubiCode(ValueObj.m_strDeaName);
            ValueObj.m_strNote = "";
            ValueObj.m_intDisporder = 0;
            // Status follows the item's enable flag, "1" for 启用 and "0" for 禁用, so a disabled item
            // gets disabled rules.
            ValueObj.m_intStatus = Convert.ToInt32(ItemVO.m_strInstflag_chr);
            ValueObj.m_strCategoryID = "00";
            ValueObj.m_strItemCode = ItemVO.m_strItemcode_vchr;
            ValueObj.m_intType = 1;
            ValueObj.m_strDeaSuggestioncode = "0";
        }

        public void FillFormulaValue(string FormulaNO,int intType,ref clsPEFormula_VO FormulaVO, ref clsPEFormula_entry_VO ForEntryVO,clsPEDiseaseAudittion_VO DeaVO, clsItem_VO ItemVO)
        {
            clsCreateChinaCode objCCC = new clsCreateChinaCode();
            FormulaVO.m_strFormulaCode = FormulaNO;
            // intType picks the rule: 0 compares the string result s_<itemid> with the reference
            // result in brackets; 1 tests i_<itemid> above the upper limit; 2 tests it below the
            // lower limit. For example, ID 9900001234 with upper limit 6.1 gives
            // "i_9900001234>6.1". Any other value leaves the name and content unset.
            switch (intType)
            {
                case 0:
                    FormulaVO.m_strFormulaName = ItemVO.m_strItemname_vchr + "异常";
                    FormulaVO.m_strFoumulaContent = "s_" + ItemVO.m_strItemid_chr + "<>[" + ItemVO.m_strRefresult_vchr + "]";
                    break;
                case 1:
                    FormulaVO.m_strFormulaName = ItemVO.m_strItemname_vchr + "偏高";
                    FormulaVO.m_strFoumulaContent = "i_" + ItemVO.m_strItemid_chr + ">" + ItemVO.m_strRefupper_vchr;
                    break;
                case 2:
                    FormulaVO.m_strFormulaName = ItemVO.m_strItemname_vchr + "偏低";
                    FormulaVO.m_strFoumulaContent = "i_" + ItemVO.m_strItemid_chr + "<" + ItemVO.m_strReflower_vchr;
                    break;
            }
            FormulaVO.m_strFormulaDescript = FormulaVO.m_strFormulaName;
            // Links the formula to its disease entry. The entry record then links the item ID to
            // the formula code and carries the item's enable flag.
            FormulaVO.m_strDeaCode = DeaVO.m_strDeaCode;
            FormulaVO.m_strPyCode = objCCC.m_strCreateChinaPinyinCode(FormulaVO.m_strFormulaName);
            FormulaVO.m_strWbCode = objCCC.m_strCreateChinaWubiCode(FormulaVO.m_strFormulaName);
            FormulaVO.m_strNote = "";
            FormulaVO.m_intStatus = Convert.ToInt32(ItemVO.m_strInstflag_chr);
        
            ForEntryVO.m_stritemid = ItemVO.m_strItemid_chr;
            ForEntryVO.m_strforcode = FormulaVO.m_strFormulaCode;
            ForEntryVO.m_strflag = ItemVO.m_strInstflag_chr;
        }

        #region 数据加载

        #region 私有方法
        /// <summary>
        /// 设置选中项目的集合
        /// </summary>
        /// <param name="dtbResult"></param>
        private void m_mthSetSelectItem(DataTable dtbResult)
        {
            try
            {
                // A null or empty table is ignored. Otherwise the control receives a further copy,
                // so later filtering on it never reaches the caller's table.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    m_mthUclSelectedTextBoxControlInvoke(m_objViewer.m_ctlItems, "Item", dtbResult.Copy());
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        /// <summary>
        /// 线程调用
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strSign"></param>
        public void m_mthUclSelectedTextBoxControlInvoke(Base.Control.ctlTextBoxItemSelected p_objControl, string p_strSign, DataTable p_objResult)
        {
            try
            {
                if (p_objResult != null && p_objControl != null)
                {
                    // When called off the UI thread with a created handle, the call is re-posted
                    // to the UI thread through BeginInvoke and returns at once. Otherwise it runs
                    // here directly.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<Base.Control.ctlTextBoxItemSelected, string, DataTable>(m_mthUclSelectedTextBoxControlInvoke), p_objControl, p_strSign, p_objResult);
                    }
                    else
                    {
                        // Only the "Item" sign is handled; any other sign leaves the control
                        // unchanged.
                        if (!string.IsNullOrWhiteSpace(p_strSign) && p_strSign == "Item")
                        {
                            // Columns are defined only on the first call, so later calls just
                            // replace the data source. The ID, department, pinyin and Wubi columns
                            // get width 0, while code and name take the control's width.
                            if (p_objControl.Columns.Count <= 0)
                            {
                                p_objControl.Columns.AddRange(new[]{
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemid_chr", "项目编码", 0),
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode_vchr", "项目编码",p_objControl.Width),
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemname_vchr", "项目名称",p_objControl.Width),
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "所属科室编码",0),
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码",0),
                                   new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码",0)
                             });

                                // The item name is displayed, and the item ID becomes
                                // SelectedValue, which m_mthItemSelectedChanged reads.
                                p_objControl.DisplayMember = "itemname_vchr";
                                p_objControl.ValueMember = "itemid_chr";
                            }
                            p_objControl.DataSource = p_objResult;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        /// <summary>
        /// 获取项目
        /// </summary>
        /// <param name="p_strCode"></param>
        /// <returns></returns>
        private DataTable m_mthGetItems(string p_strCode)
        {
            DataTable dtbResult = null;
            try
            {
                // Returns null when the query throws; the error is only logged, so callers must
                // check for null.
                this.clsDomain.m_lngGetAllPeItemsByDeptID(p_strCode, out dtbResult);
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
            return dtbResult;
        }

        /// <summary>
        /// 项目选中值改变
        /// </summary>
        public void m_mthItemSelectedChanged()
        {
            try
            {
                // The displayed text is kept to choose among tree nodes, since one item ID can sit
                // under more than one department.
                string strMessage = ((TextBox)m_objViewer.m_ctlItems).SelectedText;
                string strCode = m_objViewer.m_ctlItems.SelectedValue;
                if (!string.IsNullOrWhiteSpace(strCode))
                {
                    // The departments holding the item must be loaded first. Item nodes do not
                    // exist until m_mthExpand adds them, so Find would otherwise miss them.
                    m_mthLoadCroupData(m_objViewer.lsvDepartName, strCode, ItemsData.Copy());

                    //在科室树中查找编码相同的节点，并选中文本一致的节点
                    TreeNode[] objNodes = m_objViewer.lsvDepartName.Nodes.Find(strCode, true);
                    // The first node whose text matches the displayed name is selected. Setting
                    // SelectedNode raises the tree's AfterSelect, which fills the form for that
                    // item.
                    foreach (TreeNode node in objNodes)
                    {
                        if (node.Text == strMessage)
                        {
                            m_objViewer.lsvDepartName.SelectedNode = node;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }




        /// <summary>
        /// 加载组
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strCode"></param>
        /// <param name="dtbResult"></param>
        private void m_mthLoadCroupData(TreeView p_objControl, string p_strCode,DataTable dtbResult)
        {
            try
            {
                List<string> p_lstKeys = null;
                string p_strKey = "";
                if (p_objControl != null && !string.IsNullOrWhiteSpace(p_strCode)
                    && dtbResult != null && dtbResult.Rows.Count > 0
                    && dtbResult.Columns.Contains("itemid_chr") && dtbResult.Columns.Contains("deptid_chr"))
                    
                {
                    p_lstKeys = new List<string>();
                    // Filtering the default view of the passed copy leaves the cached ItemsData
                    // untouched.
                    DataView dvResult = dtbResult.DefaultView;
                    dvResult.RowFilter = string.Format("itemid_chr = '{0}'", p_strCode);
                    //根据当前查询到的部门进行展开
                    foreach (DataRow dr in dvResult.ToTable().Rows)
                    {
                        // Each distinct department ID is handled once. Every tree node with that
                        // Name gets its items loaded and its children collapsed through
                        // m_mthExpand.
                        p_strKey = dr["deptid_chr"] == System.DBNull.Value ? "" : dr["deptid_chr"].ToString();
                        if (!string.IsNullOrWhiteSpace(p_strKey) && !p_lstKeys.Contains(p_strKey))
                        {
                            p_lstKeys.Add(p_strKey);
                            //获取部门树上的节点
                            foreach (TreeNode node in p_objControl.Nodes.Find(p_strKey, true))
                            {
                                m_mthExpand(p_objControl, node);
                            }
                        }
                    }
                }
            }
            catch(Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        #region 医嘱配置医院构架加载

        public void m_mthTreeViewControlInvoke(TreeView p_objControl, string p_strSign, DataTable p_objResult)
        {
            try
            {
                if (p_objResult != null && p_objControl != null)
                {
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<TreeView, string, DataTable>(m_mthTreeViewControlInvoke),p_objControl, p_strSign, p_objResult);
                    }
                    else
                    {
                        if (p_strSign == "Items")
                        {
                            // Clears the tree and rebuilds it from rows whose parentid is "0",
                            // because the empty key is turned into "0".
                            p_objControl.Nodes.Clear();

                            //创建根节点
                            m_mthCreateTreeView(p_objResult, string.Empty, p_objControl.Nodes);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }


        private void m_mthCreateTreeView(DataTable p_dtbResult, string p_strKey, TreeNodeCollection p_objNode)
        {
            DataView dvTemp = null;
            TreeNode objNode = null;
            string itemID = "";
            string itemName = "";
            try
            {
                if (string.IsNullOrWhiteSpace(p_strKey))
                {
                    p_strKey = "0";
                }
                if (p_objNode != null && p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    dvTemp = p_dtbResult.DefaultView;
                    // Rows are copied with ToTable before the loop because the recursive call sets
                    // a new RowFilter on the same DefaultView; iterating the view directly would
                    // follow that change.
                    dvTemp.RowFilter = string.Format("parentid = '{0}'", p_strKey);
                    if (dvTemp != null && dvTemp.Count > 0)
                    {
                        foreach (DataRow dr in dvTemp.ToTable().Rows)
                        {
                            itemID = dr["deptid_chr"] == DBNull.Value ? "" : dr["deptid_chr"].ToString();
                            itemName = dr["deptname_vchr"] == DBNull.Value ? "" : dr["deptname_vchr"].ToString();
                            if (!string.IsNullOrWhiteSpace(itemID))
                            {
                                // Rows under key "0" get kind 根 and image 0; deeper rows get kind
                                // 部门 and image 1.
                                string[] strTag = new[] { itemID, (p_strKey == "0"  ? "根" :"部门")};

                                //添加科室节点
                                objNode = new TreeNode();
                                objNode.Text = itemName;
                                objNode.Name = itemID;
                                objNode.Tag = strTag;
                                objNode.ImageIndex = p_strKey == "0" ? 0 : 1;
                                // Root nodes get no placeholder child. The four-argument overload
                                // adds departments beneath each one, and those departments do get
                                // placeholders.
                                p_objNode.Add(objNode);

                                //创建子节点
                                m_mthCreateTreeView(p_dtbResult, "Dept", itemID, objNode);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        private void m_mthCreateTreeView(DataTable p_dtbResult, string p_strSign, string p_strKey, TreeNode p_objNode)
        {
            DataView dvTemp = null;
            TreeNode objNode = null;
            TreeNode objTempNode = null;
            string p_strKeyTemp = "";
            string p_strName = "";
            try
            {
                if (string.IsNullOrWhiteSpace(p_strKey))
                {
                    p_strKey = "0";
                }
                if (p_objNode != null && p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    switch (p_strSign)
                    {
                        case "Dept"://代表需要查询科室
                            // The same DefaultView is filtered for each level, so ToTable takes a
                            // snapshot before the recursion changes the filter again.
                            dvTemp = p_dtbResult.DefaultView;
                            dvTemp.RowFilter = string.Format("parentid = '{0}'", p_strKey);
                            if (dvTemp != null && dvTemp.Count > 0)
                            {
                                foreach (DataRow dr in dvTemp.ToTable().Rows)
                                {
                                    p_strKeyTemp = dr["deptid_chr"] == DBNull.Value ? "" : dr["deptid_chr"].ToString();
                                    p_strName = dr["deptname_vchr"] == DBNull.Value ? "" : dr["deptname_vchr"].ToString();
                                    if (!string.IsNullOrWhiteSpace(p_strKeyTemp))
                                    {
                                        string[] strTag = new[] { p_strKeyTemp, (p_strKey == "0" ? "根" : "部门") };

                                        objNode = new TreeNode();
                                        objNode.Text = p_strName;
                                        objNode.Name = p_strKeyTemp;
                                        objNode.Tag = strTag;
                                        objNode.ImageIndex = p_strKey == "0" ? 0 : 1;

                                        // A placeholder named "Empty" with no Tag gives each
                                        // department something to expand. m_mthExpand removes it
                                        // before loading the department's items.
                                        objTempNode = new TreeNode();
                                        objTempNode.Text = "空";
                                        objTempNode.Name = "Empty";
                                        objTempNode.ImageIndex = 1;
                                        objNode.Nodes.Add(objTempNode);

                                        p_objNode.Nodes.Add(objNode);

                                        //创建子节点
                                        m_mthCreateTreeView(p_dtbResult, "Dept", p_strKeyTemp, objNode);
                                    }
                                }
                            }
                            break;
                        case "Items"://代表需要查询组
                            //此列表存储已经编辑过的组ID，
                            List<string> p_lstKeys = new List<string>();
                            // Names of children already present, departments included, are
                            // collected so a repeated load adds no duplicate item nodes.
                            if(  p_objNode.Nodes.Count > 0)
                            {
                                foreach(TreeNode tmp in p_objNode.Nodes)
                                {
                                    if(!string.IsNullOrWhiteSpace(tmp.Name)&&!p_lstKeys.Contains(tmp.Name)){
                                        p_lstKeys.Add(tmp.Name);
                                    }
                                }
                            }
                            dvTemp = p_dtbResult.DefaultView;
                            // The table must have deptid_chr, pycode_vchr and itemid_chr columns;
                            // otherwise no item nodes are added.
                            if (dvTemp != null && dvTemp.Count > 0 && dvTemp.Table.Columns.Contains("deptid_chr") && dvTemp.Table.Columns.Contains("pycode_vchr") && dvTemp.Table.Columns.Contains("itemid_chr"))
                            {
                                dvTemp.RowFilter = string.Format("deptid_chr = '{0}'", p_strKey);
                                // Items are listed by pinyin code, then by ID, with kind 项目 and
                                // image 2.
                                dvTemp.Sort = "deptid_chr, pycode_vchr, itemid_chr";
                                foreach (DataRow dr in dvTemp.ToTable().Rows)
                                {
                                    p_strKeyTemp = dr["itemid_chr"] == DBNull.Value ? "" : dr["itemid_chr"].ToString();
                                    p_strName = dr["itemname_vchr"] == DBNull.Value ? "" : dr["itemname_vchr"].ToString();
                                    if (!string.IsNullOrWhiteSpace(p_strKeyTemp) && !p_lstKeys.Contains(p_strKeyTemp))
                                    {
                                        string[] strTag = new[] { p_strKeyTemp, "项目" };

                                        objNode = new TreeNode();
                                        objNode.Text = p_strName;
                                        objNode.Name = p_strKeyTemp;
                                        objNode.Tag = strTag;
                                        objNode.ImageIndex = 2;

                                        p_objNode.Nodes.Add(objNode);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        private void m_mthLoadGroupDataByDept(TreeView p_objControl, TreeNode p_objNode)
        {
            DataTable dtbResult = null;
            try
            {
                if (p_objControl != null && p_objNode != null && !string.IsNullOrWhiteSpace(p_objNode.Name))
                {
                    // The department's items are read from the data layer on every call rather
                    // than from ItemsData.
                    dtbResult = m_mthGetItems(p_objNode.Name);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        this.m_mthCreateTreeView(dtbResult.Copy(), "Items", p_objNode.Name, p_objNode);
                    }
                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        #endregion

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="tn"></param>
        public void m_mthExpand(TreeView tv, TreeNode tn)
        {
            try
            {
                string[] strTag = (string[])tn.Tag;
                // Only 部门 nodes load items; root nodes keep just their child departments.
                if (strTag != null && strTag.Length > 1 && strTag[1] == "部门")
                {
                    // Walking backwards keeps the remaining indexes valid while placeholders are
                    // removed.
                    for (int index = tn.Nodes.Count - 1; index >= 0; index--)
                    {
                        TreeNode tnTemp = tn.Nodes[index];

                        if (tnTemp.Name == "Empty")
                        {
                            //删除此子结点
                            tn.Nodes.Remove(tnTemp);
                        }
                    }

                    m_mthLoadGroupDataByDept(tv, tn);
                }

                // Each child is expanded and then collapsed, leaving the children closed. The node
                // itself is not expanded here.
                foreach (TreeNode tnTemp in tn.Nodes)
                {
                    tnTemp.Expand();////////XP二层以下的构架是有图标的
                    tnTemp.Collapse();///////确保所有的节点都不展开，且使专业产生分支

                }
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }
        }

        /// <summary>
        /// 初始化医院构架信息
        /// </summary>
        /// <returns></returns>
        private DataTable m_mthGetDeptInfo()
        {
            DataTable dtbResult = null;
            try
            {
                // Returns null when the query throws; the error is logged, and
                // m_mthTreeViewControlInvoke then builds nothing.
                objDepart.m_lngInitDeptInfo(out dtbResult);
            }
            catch (Exception err)
            {
                (new clsLogText()).LogError(err.ToString());
            }

            return dtbResult;
        }
        #endregion

        #endregion
    }
}
