/*
 * Shows, as large icons, the child entries of one first-level node in a module tree fetched for
 * the logged-in employee, and opens an entry on double-click through reflection. Activate()
 * fetches the tree once through m_mthGetModule. m_mthLoadNode then lists the children of the node
 * named strModuleName, and m_mthChangeListViewPosition shifts the list by item count.
 * WorkSpace.Activate may copy a new module name onto a hosted instance before calling Activate. A
 * double-click hands the entry's node to m_mthOpenItem, which resolves a DLL path, creates the
 * configured class and invokes the configured method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.CommunitySystemVO;
using System.Reflection;
using jalmeDor.Base.Global.Info;
using System.IO;
using System.Xml.Serialization;
using jalmeDor.Base.Gui;


namespace jalmeDor.CommunitySystem
{
    public partial class ctlNavigation : ctlCSBaseControl, IWorkItem
    {
        //模块名称 主要用于辅助导航条导航
        public string m_strModuleName
        {
            get
            {
                return strModuleName;
            }
            // WorkSpace.Activate writes this when it reuses an existing instance, so the following
            // Activate() lists the new module.
            set
            {
                strModuleName = value;
            }       
        }

        //根节点
        jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO objRootModuleNode = null;
        //一级子节点
        jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO[] objModuleNodeArr = null;
        //父窗体传入的 模块名称
        string strModuleName = null;

        public ctlNavigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the module name that the parameterless Activate lists.
        /// </summary>
        public ctlNavigation(string p_strModuleName)
            : this()
        {
            strModuleName = p_strModuleName;
        }

        #region IWorkItem 成员
        /// <summary>
        /// 根据模块名称加载导航条
        /// </summary>
        /// <param name="p_strModuleName"></param>
        public void Activate(string p_strModuleName)
        {
            // Uses the tree that Activate() loaded; this overload never loads it itself, so
            // before that (or when loading failed) the panel stays empty.
            m_mthLoadNode(p_strModuleName);
        }

        /// <summary>
        /// 加载导航条控件
        /// </summary>
        public void Activate()
        {     
            //获取导航条
            if (objRootModuleNode == null)
                m_mthGetModule();

            //加载相关节点
            m_mthLoadNode(strModuleName);
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            Form _frmSourceForm = this.FindForm();
            _frmSourceForm.Controls.Remove(this);
            base.Dispose();
        }

        public string ItemName
        {
            // Constant for every instance, so WorkSpace.Activate reuses any hosted navigation
            // control instead of adding another.
            get { return "ctlNavigation"; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get { return "导航"; }
        }

        public void onKeyDown(KeyEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// 加载相关节点
        /// </summary>
        /// <param name="p_strModuleName"></param>
        private void m_mthLoadNode(string p_strModuleName)
        {
            // The title is set before the null check, so it shows the requested name even when
            // nothing can be listed.
            m_lblTitle.Text = p_strModuleName;
            //清空原来的节点
            m_lsvItem.Items.Clear();
            // With no name or no loaded tree the list stays empty and only the repositioning below
            // runs.
            if (p_strModuleName == null || objModuleNodeArr == null)
            {
            }
            else
            {             
               ListViewItem lvItem = null;
                clsEmrModuleNode_VO objModuleNode_VO = null;
                for (int i = 0; i < objModuleNodeArr.Length; i++)
                {
                    // Exact, case-sensitive name match. Only the first matching first-level node
                    // is used, and the loop stops there even if that node has no children.
                    if (p_strModuleName == objModuleNodeArr[i].m_ObjCurrentModuleNode.m_StrModuleName)
                    {
                        if (objModuleNodeArr[i].m_ArlChilds != null && objModuleNodeArr[i].m_ArlChilds.Count > 0)
                        {
                            for (int j = 0; j < objModuleNodeArr[i].m_ArlChilds.Count; j++)
                            {                              
                                // Each child becomes one entry: its module name as text, its icon
                                // index into m_imgLargeImages, and the node itself in Tag for the
                                // double-click handler.
                                objModuleNode_VO = objModuleNodeArr[i].m_ArlChilds[j] as clsEmrModuleNode_VO;
                                lvItem = new ListViewItem(objModuleNode_VO.m_ObjCurrentModuleNode.m_StrModuleName);
                                lvItem.Tag = objModuleNode_VO;
                                lvItem.ImageIndex = objModuleNode_VO.m_ObjCurrentModuleNode.m_IntImageindex;
                                m_lsvItem.Items.Add(lvItem);
                            }
                        }
                        break;
                    }
                }
            }

            //调整导航条位置
            m_mthChangeListViewPosition(m_lsvItem.Items.Count);

        }

         /// <summary>
        /// 获取模块节点信息
        /// </summary>
        private void m_mthGetModule()
        {
            string strEmpCode = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            clsCtl_InhabitantQuery _objCtl_EmrModuleManage = new clsCtl_InhabitantQuery();
            long lngRes = _objCtl_EmrModuleManage.m_lngGetNavigationOutLookBarMoudleNodes(strEmpCode, out objRootModuleNode);

            // Success is judged by the out node alone. When it is null, objModuleNodeArr keeps its
            // old value and objRootModuleNode stays null, so the next Activate() tries the fetch
            // again.
            if (objRootModuleNode == null)
            {
                MessageBox.Show("获取表单列表失败", "社区卫生服务信息管理系统", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                objModuleNodeArr = objRootModuleNode.m_ArlChilds.ToArray(typeof(clsEmrModuleNode_VO)) as clsEmrModuleNode_VO[];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            m_lsvItem.Items.Clear();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ListViewItem lvItem = new ListViewItem("woding");
            m_lsvItem.Items.Add(lvItem);
        }

        //双击导航条选项事件
        private void m_lsvItem_DoubleClick(object sender, EventArgs e)
        {

            // Nothing happens without a selected entry, or when that entry has no node in Tag.
            if (m_lsvItem.SelectedItems.Count <= 0
                || m_lsvItem.SelectedItems[0].Tag == null)
                return;

            clsEmrModuleNode_VO objModuleNode = m_lsvItem.SelectedItems[0].Tag as clsEmrModuleNode_VO;
            m_mthOpenItem(objModuleNode);
        }

        /// <summary>
        /// 根据节点信息 打开
        /// </summary>
        /// <param name="p_objModuleNode"></param>
        private void m_mthOpenItem(clsEmrModuleNode_VO p_objModuleNode)
        {
            if (p_objModuleNode == null)
                return;

            clsEmrModule_VO objModule = p_objModuleNode.m_ObjCurrentModuleNode;
            if (objModule != null && objModule.m_ObjFormInfo != null)
            {
                try
                {
                    // A null path from m_strGetValidPath becomes the exception below and ends in
                    // the message box.
                    string strPath = this.m_strGetValidPath(objModule.m_ObjFormInfo.m_StrDLLName);

                    if (string.IsNullOrEmpty(strPath)) throw new Exception("Invalid Dll Name");

                    Assembly _asm = System.Reflection.Assembly.LoadFrom(strPath);

                    if (_asm == null) throw new Exception("Load Assembly Error");

                    // The second argument makes the class-name lookup ignore case.
                    object _obj = _asm.CreateInstance(objModule.m_ObjFormInfo.m_StrOpraClassName, true);

                    if (_obj == null) throw new Exception("Create Instance Error");

                    Type _tp = _obj.GetType();
                    MethodInfo _mi;


                    string strMethod = objModule.m_ObjFormInfo.m_StrOpraMethodName;
                    object[] arrParam = null;
                    // A method name may carry arguments in parentheses, passed as strings.
                    // "Show(a,b)": index 4, Substring(5, 9-4-2=3) gives "a,b", so arrParam is
                    // {"a","b"} and the name becomes "Show". "Show()": Substring(5, 0) is empty,
                    // Split yields one empty string, and arrParam is null. The closing parenthesis
                    // is expected as the last character.
                    int index =strMethod.IndexOf("(");

                    if (index != -1)
                    {                       
                        String[] arrTmp = strMethod.Substring(index+1, strMethod.Length-index-2).Split(',');
                        arrParam = (arrTmp.Length == 1 && arrTmp[0].Length == 0) ? null : arrTmp;

                        strMethod = strMethod.Substring(0, index);
                        // Lookup is by name alone; if several public overloads share that name,
                        // GetMethod throws and the catch reports it.
                        _mi = _tp.GetMethod(strMethod);
                    }
                    else
                    {
                        // Without parentheses only a public parameterless overload is found.
                        _mi = _tp.GetMethod(objModule.m_ObjFormInfo.m_StrOpraMethodName, new Type[0] { });
                    }                    
                    if (_mi == null) throw new Exception("Get Method Eror");

                    // When the configured class is the parent form's own type, the method runs on
                    // the existing parent form, and the new instance serves only to find the
                    // method.
                    if (_tp == this.ParentForm.GetType())
                    {

                        _mi.Invoke(this.ParentForm, arrParam);
                    }
                    else
                    {
                        _mi.Invoke(_obj, arrParam);
                        if (_obj is clsDomainController_Base)
                        {
                            ((frmMDI_Child_Base)_obj).MdiParent = clsGlobalValueTool.s_frmMDIParent;
                        }
                    }

                }
                catch (Exception error)
                {
                    // Every failure in this chain ends here as a message box, including one thrown
                    // inside the invoked method, which arrives wrapped in
                    // TargetInvocationException.
                    MessageBox.Show(error.Message);
                }
            }
        }

        /// <summary>
        /// 运行路径验证
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private string m_strGetValidPath(string strPath)
        {
            // Tries the name as given, then prefixed with ".\", then under the application's
            // startup folder, and returns the first path that exists, or null. For "a.dll" the
            // candidates are "a.dll", ".\a.dll" and StartupPath + "\a.dll".
            string _strReturn = strPath;
            if (File.Exists(_strReturn))
                return _strReturn;


            _strReturn = ".\\" + strPath;
            if (File.Exists(_strReturn))
                return _strReturn;


            _strReturn = Application.StartupPath + "\\" + strPath;
            if (File.Exists(_strReturn))
                return _strReturn;

            return null;
        }

        //根据鼠标移动情况 来设置 选项的高亮
        private void m_lsvItem_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Hovering selects the entry; with MultiSelect off this moves the single selection, so
            // it follows the pointer.
            e.Item.Selected = true;
        }

        /// <summary>
        /// Empty override: calling it on this control changes no highlight.
        /// </summary>
        protected override void m_mthSetControlHighLight(Control p_ctlParent, Color p_clrHightLight) { }

        /// <summary>
        /// 调整导航条位置
        /// </summary>
        /// <param name="p_intItemCount">条目个数</param>
        private void m_mthChangeListViewPosition(int p_intItemCount)
        {
            // Shifts the list left of the panel's centre by one icon width per item, capped at
            // four, and zero items fall into the default. With panel1 at its designer width of 903
            // and an icon width W, two items give x = 451 - 2W; Y is kept.
            switch (p_intItemCount)
            {
                case 1:
                    m_lsvItem.Location = new Point(panel1.Width / 2 - m_lsvItem.LargeImageList.ImageSize.Width, m_lsvItem.Location.Y);
                    break;
                case 2:
                    m_lsvItem.Location = new Point(panel1.Width / 2 - m_lsvItem.LargeImageList.ImageSize.Width*2, m_lsvItem.Location.Y);
                    break;
                case 3:
                    m_lsvItem.Location = new Point(panel1.Width / 2 - m_lsvItem.LargeImageList.ImageSize.Width*3, m_lsvItem.Location.Y);
                    break;
                default:
                    m_lsvItem.Location = new Point(panel1.Width / 2 - m_lsvItem.LargeImageList.ImageSize.Width * 4, m_lsvItem.Location.Y);
                    break;
            }

        
        }

    }
}
