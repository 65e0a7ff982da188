/*
 * Drives a form that lists health-check packages ("套餐") in a tree and shows the items of the
 * package the user selects. filltree builds four fixed category roots at once, then fetches the
 * package records on a background task and hangs each one under a root: class "3" packages sit
 * under an extra enterprise level. m_mthInit runs filltree and then loads the quick-search box on
 * another task, which marshals back to the control. Selecting a tree node leads to
 * TreeView_Afterselect, which fills lvw_Mainitem with striped, grouped rows. Set_GUI_Apperance
 * must run first, because almost every other method reads m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using System.Threading.Tasks;
using System.Linq;
namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// Controller for frmItemSeriesList; it holds the domain object, the fetched package array and
    /// the list selection state shared by the handlers below.
    /// </summary>
    public class clsCtl_ItemSeriesList: jalmeDor.Base.Gui.clsController_Base
    {
        DataTable dt;
        #region "成员"

        /// <summary>
        /// 套餐管理界面
        /// </summary>
        frmItemSeriesList m_objViewer;

        /// <summary>
        /// Domain object that supplies every data set used here: the series list, the package
        /// arrays and the item table.
        /// </summary>
        clsDcl_Itemseries m_objDomain;

        /// <summary>
        /// Package records fetched by filltree's background task; the continuation in filltree and
        /// addsamenodes both read this array.
        /// </summary>
        jalmeDor.Pe.ValueObject.clsItemSeries_VO[] m_objVOArr;

        // 拼音类
        public clsCreateChinaCode m_objCreateChinaCode;

        /// <summary>
        /// Index of the list item last picked in m_mthMainitemItemSelectionChanged;
        /// m_mthMainitemDrawItem reads it.
        /// </summary>
        private int m_intSelectIndex = 0;

        DataTable dtValues;
        #endregion

        /// <summary>
        /// 设置界面显示
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class gets the form first, then the cast keeps a typed reference for the
            // tree, list and search-box members used below.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmItemSeriesList.
            m_objViewer = (frmItemSeriesList)frmMDI_Child_Base_in;

        }

        public clsCtl_ItemSeriesList()
        {
            // Both helpers are built once per controller and reused by every load and by each
            // pinyin code generated for the search box.
            m_objDomain = new clsDcl_Itemseries();
            m_objCreateChinaCode = new clsCreateChinaCode();
        }

        public void m_mthInit()
        {
            try
            {
                // The tree is built before the column layout is set; the package fetch inside
                // filltree runs on its own task, so this call returns before the tree is filled.
                this.filltree();

                // With OperType 0, the first list column (department name, set as the item Text in
                // TreeView_Afterselect) is hidden, and column 4 (item name) is widened to fill the
                // space.
                if (m_objViewer.OperType == 0)
                {
                    m_objViewer.lvw_Mainitem.Columns[0].Width = 0;
                    m_objViewer.lvw_Mainitem.Columns[4].Width = 390;
                }
                // The series list is loaded off the UI thread; m_mthInitSeries catches and logs
                // its own errors, because the catch below does not see exceptions thrown inside
                // the task.
                Task.Factory.StartNew(() =>
                {
                    m_mthInitSeries();
                });
            }
            catch (System.Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        public void m_mthInitSeries()
        {
            try
            {
                // The table is passed by ref and filled by the domain call; an empty result leaves
                // the search box unbound.
                DataTable dtbResult = new DataTable();
                m_objDomain.dtbGetSeriesList(ref dtbResult);
                if ((dtbResult != null) && (dtbResult.Rows.Count > 0))
                {
                    m_mthUclSelectedTextBoxControlInvoke(m_objViewer.m_ctlSeries, "Series", dtbResult);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 设置下拉时下拉列表 
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strSign"></param>
        /// <param name="p_dtbResult"></param>
        public void m_mthUclSelectedTextBoxControlInvoke(ctlTextBoxItemSelected p_objControl, string p_strSign, DataTable p_dtbResult)
        {
            // Binds a result table to a search box under a sign; only the "Series" sign is
            // handled, and any other sign does nothing.
            try
            {
                if ((p_dtbResult != null) && (p_objControl != null))
                {
                    // When called from the background task, the same method is queued on the
                    // control's thread with the same three arguments, and the else branch then
                    // runs there. BeginInvoke needs a created handle, so both conditions are
                    // tested.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<ctlTextBoxItemSelected, string, DataTable>(m_mthUclSelectedTextBoxControlInvoke), new Object[] { p_objControl, p_strSign, p_dtbResult });
                    }
                    else
                    {
                        // The IsNullOrWhiteSpace test adds nothing beyond the equality check,
                        // since only the exact text "Series" passes.
                        if (!string.IsNullOrWhiteSpace(p_strSign) && p_strSign == "Series")
                        {
                            // The pinyin column is added and filled only once per table, so a
                            // table bound a second time keeps its existing codes.
                            if (!p_dtbResult.Columns.Contains("pycode"))
                            {
                                string sername = "";
                                p_dtbResult.Columns.Add("pycode", typeof(System.String));
                                foreach (DataRow item in p_dtbResult.Rows)
                                {
                                    // DBNull names become "", and such rows keep a null pycode
                                    // because the if below skips them.
                                    sername = item["sername_vchr"] == DBNull.Value ? "" : item["sername_vchr"].ToString();
                                    if (!string.IsNullOrWhiteSpace(sername))
                                    {
                                        // A pinyin code derived from the package name is stored,
                                        // so the search box can also match on the pinyin column.
                                        item["pycode"] = m_objCreateChinaCode.m_strCreateChinaPinyinCode(sername);
                                    }
                                }
                            }
                            // Three filter columns are registered: ID, name and pinyin code. The
                            // third argument is 0 for ID and pinyin and the control's Width for
                            // the name.
                            p_objControl.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] { 
                                 new ctlTextBoxItemSelected.TextBoxFilterColumn("sercode_chr", "套餐ID", 0),
                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("sername_vchr", "套餐名称", p_objControl.Width) ,
                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0)
                            });
                            // The box shows sername_vchr, and its SelectedValue returns
                            // sercode_chr, which m_mthQuickSelectSeries then uses as a tree key.
                            p_objControl.DisplayMember = "sername_vchr";
                            p_objControl.ValueMember = "sercode_chr";
                            p_objControl.DataSource = p_dtbResult;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 快速查询
        /// </summary>
        public void m_mthQuickSelectSeries()
        {
            try
            {
                // SelectedValue is the sercode_chr of the chosen package, from ValueMember above.
                string sercode = m_objViewer.m_ctlSeries.SelectedValue;
                if (!string.IsNullOrWhiteSpace(sercode))
                {
                    // Find matches TreeNode.Name through all levels. filltree sets a package
                    // node's Name to its str_SerCode, so a package code finds that package's node.
                    TreeNode[] nodes = m_objViewer.tvw_ItemSeriesSerName.Nodes.Find(sercode, true);
                    
                    if ((nodes != null) && (nodes.Length > 0))
                    {
                        // Focus comes first so the selected node shows as selected; the first
                        // match is checked and selected when the same code appears more than once.
                        m_objViewer.tvw_ItemSeriesSerName.Focus();
                        nodes[0].Checked = true;
                        m_objViewer.tvw_ItemSeriesSerName.SelectedNode =nodes[0];
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 显示相应的套餐名称
        /// </summary>
        /// <param name="obj"></param>
        public void TreeView_Afterselect(jalmeDor.Pe.ValueObject.clsItemSeries_VO obj)
        {
            //清除listview已存的listitem的项目
            m_objViewer.lvw_Mainitem.Items.Clear();

            // All package records are fetched again on each selection, then compared with the
            // selected node.
            jalmeDor.Pe.ValueObject.clsItemSeries_VO[] objVOArr;
            m_objDomain.m_lngGetItemSeriesWithParam(out objVOArr);
            #region 得到相应的code列表
            // The first record whose name and code both match the selected node's Text and Tag,
            // after trimming, replaces obj with a new object carrying only the class code and
            // package code. With no match, obj stays as the caller passed it.
            for (int i = 0; i < objVOArr.Length; i++)
            {
                if (m_objViewer.tvw_ItemSeriesSerName.SelectedNode.Text.Trim() == objVOArr[i].str_SerName.ToString().Trim() && m_objViewer.tvw_ItemSeriesSerName.SelectedNode.Tag.ToString().Trim() == objVOArr[i].str_SerCode.ToString().Trim())
                {
                    obj = new clsItemSeries_VO();
                    obj.str_ClaassCode = objVOArr[i].str_ClaassCode;
                    obj.str_SerCode = objVOArr[i].str_SerCode;
                    break;
                }
            }
            #endregion

            DataTable dtbResult = new DataTable();

            #region 显示item
            // A null obj leaves the list empty, since it was cleared above.
            if (obj != null)
            {
                // The item table is fetched for that package and OperType; its rows come in the
                // order used for the grouping below.
                m_objDomain.m_lngGetTable(obj, m_objViewer.OperType, out dtbResult);

                DataRow p_drowTemporary = null;

                // One ListViewItem is built for each row; the array is sized first, so AddRange
                // can add them all in one call.
                int i4Count = dtbResult.Rows.Count;

                ListViewItem[] objListItemArr = new ListViewItem[i4Count];
                int i = 0;
                // p trails i by one, so Rows[p] is always the previous row once i > 0. Example:
                // units A, A, B are shown as "A", "", "B".
                int p = -1;
                while (i < i4Count)
                {
                    p_drowTemporary = dtbResult.Rows[i];
                    ListViewItem objListItem = new ListViewItem();
                    #region 显示部位项目
                    // The department name is written only when it differs from the previous row,
                    // and group code and name only when the group code changes, so each run of
                    // rows shows its headings once.
                    if (m_objViewer.OperType == 0)
                    {
                        // 科室名称
                        if ((i > 0) && dtbResult.Rows[p]["UNITNAME_VCHR"].ToString().Trim() == p_drowTemporary["UNITNAME_VCHR"].ToString().Trim())
                        {
                            objListItem.Text = String.Empty;
                        }
                        else
                        {
                            objListItem.Text = p_drowTemporary["UNITNAME_VCHR"].ToString().Trim();
                        }

                        // 项目组
                        if ((i > 0) && dtbResult.Rows[p]["GROUPCODE_CHR"].ToString().Trim() == p_drowTemporary["GROUPCODE_CHR"].ToString().Trim())
                        {
                            objListItem.SubItems.Add(String.Empty);//ID
                            objListItem.SubItems.Add(String.Empty);
                        }
                        else
                        {
                            objListItem.SubItems.Add(p_drowTemporary["GROUPCODE_CHR"].ToString().Trim());//ID
                            objListItem.SubItems.Add(p_drowTemporary["GROUPNAME_VCHR"].ToString().Trim());
                        }
                    }
                    else
                    {
                        // 科室名称
                        if ((i > 0) && dtbResult.Rows[p]["UNITNAME_VCHR"].ToString().Trim() == p_drowTemporary["UNITNAME_VCHR"].ToString().Trim())
                        {
                            objListItem.Text = String.Empty;
                        }
                        else
                        {
                            objListItem.Text = p_drowTemporary["UNITNAME_VCHR"].ToString().Trim();
                        }
                        // 项目组
                        if ((i > 0) && dtbResult.Rows[p]["GROUPCODE_CHR"].ToString().Trim() == p_drowTemporary["GROUPCODE_CHR"].ToString().Trim())
                        {
                            objListItem.SubItems.Add(String.Empty);//ID
                            objListItem.SubItems.Add(String.Empty);
                        }
                        else
                        {
                            objListItem.SubItems.Add(p_drowTemporary["GROUPCODE_CHR"].ToString().Trim());//ID
                            objListItem.SubItems.Add(p_drowTemporary["GROUPNAME_VCHR"].ToString().Trim());
                        }
                    }
                    // Item code and item name always fill the last two columns, making five
                    // columns in all: department, group code, group name, item code and item name.
                    objListItem.SubItems.Add(p_drowTemporary["ITEMCODE_VCHR"].ToString().Trim());
                    objListItem.SubItems.Add(p_drowTemporary["ITEMNAME_VCHR"].ToString().Trim());
                    objListItemArr[i] = objListItem;
                    // 描绘元素底色：界面列表
                    if (System.Convert.ToDouble(i) % 2 == 0)
                    {
                        // Rows 0, 2, 4, … get the custom stripe color, and odd rows keep the
                        // default, which gives the stripes of m_mthMainitemItemSelectionChanged.
                        objListItem.BackColor = clsPePublicMethod.CustomDVBackColor;

                    }
                    // i and p step together, keeping p equal to i − 1.
                    i += 1;
                    p += 1;
                    #endregion
                }
                // An empty table gives a zero-length array, and then nothing is added.
                if ((objListItemArr != null) && (objListItemArr.Length > 0))
                {
                    m_objViewer.lvw_Mainitem.Items.AddRange(objListItemArr);
                }
            }
            #endregion
        }

        /// <summary>
        /// listview绘制颜色
        /// </summary>
        /// <param name="e"></param>
        internal void m_mthMainitemDrawItem(System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            // Reads the current item index and the stored selection index; nothing is drawn here.
            int index = e.Item.Index;
            int selectIndex = m_intSelectIndex;
        }

        internal void m_mthMainitemSelectedIndexChanged()
        {

        }

        /// <summary>
        /// Repaints the stripes on every item, then marks the picked items with a fixed light blue.
        /// </summary>
        internal void m_mthMainitemItemSelectionChanged()
        {
            // Even indexes get the stripe color and odd ones the default, so earlier highlights
            // are cleared before the new pick is painted.
            foreach (ListViewItem item in m_objViewer.lvw_Mainitem.Items)
            {
                int index = item.Index;
                if (System.Convert.ToDouble(index) % 2 == 0)
                {
                    item.BackColor = clsPePublicMethod.CustomDVBackColor;
                }
                else
                {
                    item.BackColor = clsPePublicMethod.DefaultBackColor;
                }
            }
            foreach (ListViewItem item in m_objViewer.lvw_Mainitem.SelectedItems)
            {
                // Clearing Selected hides the system selection highlight, so only the light-blue
                // back color marks the pick. The last item handled sets m_intSelectIndex.
                item.Selected = false;
                item.BackColor = Color.FromArgb(233, 239, 246);
                m_intSelectIndex = item.Index;
            }
        }
        /// <summary>
        /// 增加相同节点
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="i2"></param>
        /// <returns></returns>

        private int addsamenodes(jalmeDor.Pe.ValueObject.clsItemSeries_VO p_objVO, int i2)
        {
            // The loop stops once ii reaches i2, so only entries before i2 are compared. The first
            // record with a given package name gets 1, and each later record with that name gets
            // -1.
            for (int ii = 0; (ii < m_objVOArr.Length) && (ii != i2); ii++)
            {
                // 体检类型相同
                if (p_objVO.str_SerName == m_objVOArr[ii].str_SerName)
                {
                    // Names are compared across all class codes, so a non-"3" record is also
                    // skipped when an earlier class "3" record has the same name.
                    return -1;
                }
            }
            return 1;
        }

        public void filltree()
        {
            // The tree is cleared and the four fixed roots are rebuilt on every call, so the
            // packages are reloaded from scratch.
            dt = new DataTable();

                //清除数据
                m_objViewer.tvw_ItemSeriesSerName.Nodes.Clear();

                #region "节点"
                // 右上角的门诊体检
                TreeNode tnOutpatientPE = new TreeNode("门诊体检");
                // The root Names are the keys that m_mthSetImage and TreeViewDrawNode test. Each
                // root has a closed/open image pair (1/2, 3/4, 5/6, 7/8), which m_mthSetImage
                // swaps on expand.
                tnOutpatientPE.Name = "tnOutpatientPE";
                tnOutpatientPE.ImageIndex = 1;
                tnOutpatientPE.SelectedImageIndex = 2;

                // 右上角的职业体检
                TreeNode tnProfessionalPE = new TreeNode("职业体检");
                tnProfessionalPE.Name = "tnProfessionalPE";
                tnProfessionalPE.ImageIndex = 3;
                tnProfessionalPE.SelectedImageIndex = 4;

                // 右上角的团体体检
                TreeNode tnCorporatePE = new TreeNode("团体体检");
                tnCorporatePE.Name = "tnCorporatePE";
                tnCorporatePE.ImageIndex = 5;
                tnCorporatePE.SelectedImageIndex = 6;

                // 右上角的个人体检
                TreeNode tnPersonalPE = new TreeNode("个人体检");
                tnPersonalPE.Name = "tnPersonalPE";
                tnPersonalPE.ImageIndex = 7;
                tnPersonalPE.SelectedImageIndex = 8;

                // 右上角的门诊体检
                m_objViewer.tvw_ItemSeriesSerName.Nodes.Add(tnOutpatientPE);

                // 右上角的职业体检
                m_objViewer.tvw_ItemSeriesSerName.Nodes.Add(tnProfessionalPE);

                // 右上角的团体体检
                m_objViewer.tvw_ItemSeriesSerName.Nodes.Add(tnCorporatePE);

                // 右上角的个人体检
                m_objViewer.tvw_ItemSeriesSerName.Nodes.Add(tnPersonalPE);
                #endregion

                // 防止线程影响UI展现
                Task task = Task.Factory.StartNew(() =>
                {
                    // The fetch fills the shared m_objVOArr field on a worker task, and the
                    // continuation below reads it.
                    m_objDomain.m_lngGetEnterpriseData(out m_objVOArr);
                });

                // The tree is filled only when the fetch returned records; with none, only the
                // four empty roots remain.
                task.ContinueWithSync(t =>
                {
                    if ((m_objVOArr != null) && (m_objVOArr.Length > 0))
                    {
                        // Class "3" records are grouped under the enterprise root; the other class
                        // codes go through the loop further down.
                        var cp = m_objVOArr.Where(o => o.str_ClaassCode == "3").ToList();
                        //获取去重量的企业编码-企业
                        var enterName = cp.Select(x => new
                            {
                                entCode = x.str_EntCode,
                                entName = x.str_EntName
                            }).Distinct().OrderBy(x => x.entCode).ToList();
                        // The anonymous (code, name) pairs compare by value, so Distinct leaves
                        // one entry per pair, ordered by enterprise code. One code with two names
                        // gives two enterprise nodes.
                        for (int i = 0; i < enterName.Count; i++)
                        {
                            TreeNode tn = new TreeNode(enterName[i].entName);
                            tn.Tag = enterName[i].entCode;
                            tn.Name = enterName[i].entName;
                            // Each enterprise node ends with Name set to the enterprise name and
                            // Tag set to "ENT"; the code assigned just before is replaced.
                            tn.Tag = "ENT";
                            tn.ImageIndex = 0;
                            tn.SelectedImageIndex = 0;
                            // Each record of this enterprise becomes a child whose Name is the
                            // package code, which Nodes.Find in m_mthQuickSelectSeries searches.
                            // Its Tag ends as the record itself.
                            cp.Where(x => x.str_EntCode == enterName[i].entCode).Distinct().ToList().ForEach(x =>
                            {
                                TreeNode tns = new TreeNode(x.str_SerName);
                                tns.Tag = x.str_ClaassCode.ToString();
                                tns.Name = x.str_SerCode;
                                tns.Tag = x;
                                tns.ImageIndex = 0;
                                tns.SelectedImageIndex = 0;
                                tn.Nodes.Add(tns);
                            });
                            tnCorporatePE.Nodes.Add(tn);
                        }
                        // Every other record is placed once for each package name, through
                        // addsamenodes; its node is shaped the same way as an enterprise child.
                        for (int i2 = 0; i2 < m_objVOArr.Length; i2++)
                        {
                            if (m_objVOArr[i2].str_ClaassCode != "3" && addsamenodes(m_objVOArr[i2], i2) > 0)
                            {
                                // 创建右侧的子节点
                                TreeNode tnChild = new TreeNode(m_objVOArr[i2].str_SerName.ToString());
                                tnChild.Tag = m_objVOArr[i2].str_ClaassCode.ToString();
                                tnChild.Name = m_objVOArr[i2].str_SerCode;
                                tnChild.Tag = m_objVOArr[i2];
                                tnChild.ImageIndex = 0;
                                tnChild.SelectedImageIndex = 0;

                                // Class "1" goes under outpatient, "2" under occupational and "4"
                                // under personal; any other code is built but never added to the
                                // tree.
                                switch (m_objVOArr[i2].str_ClaassCode)
                                {
                                    case "1":                                   
                                        tnOutpatientPE.Nodes.Add(tnChild);
                                        break;
                                    case "2":
                                        tnProfessionalPE.Nodes.Add(tnChild);
                                        break;
                                    case "4":
                                        tnPersonalPE.Nodes.Add(tnChild);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // 展开所有节点
                        m_objViewer.tvw_ItemSeriesSerName.ExpandAll();
                        // 设置滚动条的位置
                        m_objViewer.tvw_ItemSeriesSerName.Nodes[0].EnsureVisible();
                    }
                });
        }

        public void DeaQuery()
        {
        }

        public void m_QuerySelected(int mIndex)
        {
        }
        #region 右侧套餐节点显示
        /// <summary>
        /// Owner-draws root nodes and enterprise nodes (whose parent is the "tnCorporatePE" root);
        /// every other node falls to the default drawing in the else branch.
        /// </summary>
        public void TreeViewDrawNode(System.Object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            if ((e.Node.Parent == null) || (e.Node.Parent != null && e.Node.Parent.Name == "tnCorporatePE"))
            {
                e.DrawDefault = false;

                // Selected nodes use the highlight colors and hot-tracked ones the hot-track
                // color; otherwise the node's own colors apply.
                Color backcolor, forecolor;

                // Draw the background and node text for a selected node.
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    backcolor = SystemColors.Highlight;
                    forecolor = SystemColors.HighlightText;
                }
                // Draw the background and node text for a hot node.
                else if ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot)
                {
                    backcolor = SystemColors.HotTrack;
                    forecolor = SystemColors.HighlightText;
                }
                else
                {
                    backcolor = e.Node.BackColor;
                    forecolor = e.Node.ForeColor;
                }

                #region 绘制"企业名称"的+-图
                // Expand arrows come from ArrowImageList: image 1 when collapsed and image 0 when
                // expanded, drawn 10×10 at x = 25 for enterprise nodes and at x = 7 for roots.
                // Nothing is drawn when ShowPlusMinus is off or the list is empty.
                if (e.Node.Parent != null && e.Node.Parent.Name == "tnCorporatePE" && m_objViewer.tvw_ItemSeriesSerName.ShowPlusMinus)
                {
                    Rectangle rectplus = new Rectangle(new Point(0, e.Bounds.Top), new Size(m_objViewer.tvw_ItemSeriesSerName.Width, 18));
                    if (!e.Node.IsExpanded)
                    {
                        if (m_objViewer.ArrowImageList.Images.Count > 0)
                        {
                            e.Graphics.DrawImage(m_objViewer.ArrowImageList.Images[1], rectplus.X + 25, rectplus.Y + 2, 10, 10);
                        }
                    }
                    else
                    {
                        if (m_objViewer.ArrowImageList.Images.Count > 0)
                        {
                            e.Graphics.DrawImage(m_objViewer.ArrowImageList.Images[0], rectplus.X + 25, rectplus.Y + 2, 10, 10);
                        }
                    }
                }
                else if (m_objViewer.tvw_ItemSeriesSerName.ShowPlusMinus)
                {
                    Rectangle rectplus = new Rectangle(new Point(0, e.Bounds.Top), new Size(m_objViewer.tvw_ItemSeriesSerName.Width, 18));
                    if (!e.Node.IsExpanded)
                    {
                        if (m_objViewer.ArrowImageList.Images.Count > 0)
                        {
                            e.Graphics.DrawImage(m_objViewer.ArrowImageList.Images[1], rectplus.X + 7, rectplus.Y + 2, 10, 10);
                        }
                    }
                    else
                    {
                        if (m_objViewer.ArrowImageList.Images.Count > 0)
                        {
                            e.Graphics.DrawImage(m_objViewer.ArrowImageList.Images[0], rectplus.X + 7, rectplus.Y + 2, 10, 10);
                        }
                    }
                }
                #endregion
                // Draw the node's image.
                if (m_objViewer.tvw_ItemSeriesSerName.ImageList != null && m_objViewer.tvw_ItemSeriesSerName.ImageList.Images.Count > 0)
                {
                    // The node image is drawn as 16×16, 21 px to the left of the node bounds and 1
                    // px lower.
                    Rectangle imgrect = new Rectangle(e.Node.Bounds.X - 21, e.Node.Bounds.Y + 1, 16, 16);
                    int imgindex = e.Node.ImageIndex;
                    string imgkey = e.Node.ImageKey;

                    // Node image is identified by an image key.
                    if (imgkey != "" && m_objViewer.tvw_ItemSeriesSerName.ImageList.Images.ContainsKey(imgkey))
                    {
                        e.Graphics.DrawImage(m_objViewer.tvw_ItemSeriesSerName.ImageList.Images[imgkey], imgrect);
                    }

                    // Node image is identified by an index.
                    else
                    {
                        // A negative index or one past the end falls back to image 0. Example:
                        // index 9 with 9 images gives 0.
                        if (e.Node.ImageIndex < 0)
                            imgindex = 0;
                        else if (imgindex > m_objViewer.tvw_ItemSeriesSerName.ImageList.Images.Count - 1)
                            imgindex = 0;
                        e.Graphics.DrawImage(m_objViewer.tvw_ItemSeriesSerName.ImageList.Images[imgindex], imgrect);
                    }
                }

                // Text starts at a fixed x of 36, or 46 for enterprise nodes, so that it lines up
                // with the arrows drawn above. The background is filled before the text is drawn
                // over it.
                Rectangle nodeTxtbounds = e.Node.Bounds;
                nodeTxtbounds.X = 36;
                if (e.Node.Parent != null && e.Node.Parent.Name == "tnCorporatePE")
                {
                    nodeTxtbounds.X = 46;
                }
                using (SolidBrush b = new SolidBrush(backcolor))
                {
                    e.Graphics.FillRectangle(b, nodeTxtbounds);
                }

                // Draw node text
                TextRenderer.DrawText(e.Graphics, e.Node.Text, m_objViewer.tvw_ItemSeriesSerName.Font, nodeTxtbounds, forecolor, backcolor);

                // If the node has focus, draw the focus rectangle
                if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                {
                    // The focus rectangle is drawn only for the focused node, in the same bounds
                    // as its text.
                    ControlPaint.DrawFocusRectangle(e.Graphics, nodeTxtbounds, forecolor, backcolor);
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Swaps each root node's image between its closed and open pair, matching the pairs set in
        /// filltree.
        /// </summary>
        public void m_mthSetImage()
        {
            // Only the top-level nodes are visited; enterprise and package nodes keep the images
            // they were given.
            foreach (TreeNode node in m_objViewer.tvw_ItemSeriesSerName.Nodes)
            {
                switch (node.Name)
                {
                    case "tnOutpatientPE":
                        if (node.IsExpanded)
                        {
                            // When expanded, both images show the open icon. When collapsed, the
                            // normal image is closed and the selected image stays open.
                            node.ImageIndex = 2;
                            node.SelectedImageIndex = 2;
                        }
                        else
                        {
                            node.ImageIndex = 1;
                            node.SelectedImageIndex = 2;
                        }
                        break;
                    case "tnProfessionalPE":
                        if (node.IsExpanded)
                        {
                            node.ImageIndex = 4;
                            node.SelectedImageIndex = 4;
                        }
                        else
                        {
                            node.ImageIndex = 3;
                            node.SelectedImageIndex = 4;
                        }
                        break;
                    case "tnCorporatePE":
                        if (node.IsExpanded)
                        {
                            node.ImageIndex = 6;
                            node.SelectedImageIndex = 6;
                        }
                        else
                        {
                            node.ImageIndex = 5;
                            node.SelectedImageIndex = 6;
                        }
                        break;
                    case "tnPersonalPE":
                        if (node.IsExpanded)
                        {
                            node.ImageIndex = 8;
                            node.SelectedImageIndex = 8;
                        }
                        else
                        {
                            node.ImageIndex = 7;
                            node.SelectedImageIndex = 8;
                        }
                        break;
                    default:
                        // A root with any other Name gets image 0.
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        break;
                }
            }
        }
        #endregion

        #region 成组项目导出
        /// <summary>
        /// 成组项目导出
        /// </summary>
        public void m_mthGroupItemsExport()
        {
            // Exports using the class code, package code and package name the form currently
            // holds.
            clsPePublicMethod.m_mthGroupItemsExport(m_objViewer.clsCode, m_objViewer.serCode, m_objViewer.serName);
        }
        #endregion
    }
}   
