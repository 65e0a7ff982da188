/*
 * Lets the user pick a report to open or a name and category to save one under, browsing a
 * category hierarchy. The constructor flag chooses the mode: 0 opens, any other value relabels
 * nothing and pre-fills the name, and the save branch on confirm runs only for 1. The tree is
 * built once from the full category table. Selecting a node sets m_objCategory and refills the
 * list with that category's child categories followed by its reports. Rename, delete, new-category
 * and drag-move actions write through m_objManage and rely on each list item's Tag holding its VO.
 * Confirming sets DialogResult and leaves m_objReport or m_strReportName for the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Base.CustomReport.Gui
{
	public class frmSaveReportDialogue : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        /// <summary>
        /// Data-access object that every load and edit goes through; it is created in the
        /// constructor before the tree is filled.
        /// </summary>
        private clsDclDesignForm m_objManage;

        /// <summary>
        /// Category currently shown in the list; its seq drives list loading, the parent of a new
        /// category and the up button. It is set by tree selection, by double-clicking a category
        /// item, or by the up button.
        /// </summary>
        public cls_pbreport_categoryVO m_objCategory;

        /// <summary>
        /// Result in open mode, set only when a report item is confirmed.
        /// </summary>
        public clsPbreportVO m_objReport;

        /// <summary>
        /// Result in save mode: the trimmed text of the name box.
        /// </summary>
        public string m_strReportName;

        /// <summary>
        /// Whole category table loaded by m_mthGetReportCategory; m_mthAddNode filters fresh views
        /// over it at every level.
        /// </summary>
        private System.Data.DataTable p_dtbRecord;
        /// <summary>
        /// 0 for open mode, 1 for save mode.
        /// </summary>
        private int m_intFlag;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeViewReportCategory;
        internal System.Windows.Forms.Button m_cmdCancel;
        internal System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.ListView m_lsvReports;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_cmdAddNewReportCategory;
        private System.Windows.Forms.ImageList SmallImageList1;
        private System.Windows.Forms.ImageList bigImageList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem0;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1;
        private System.Windows.Forms.TextBox m_txtCategoryName;
        private System.Windows.Forms.Label m_labLocation;
        private System.Windows.Forms.TextBox m_txtReportName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFresh;

        public frmSaveReportDialogue(int p_intFlag, string p_strReportName)
		{
			// Controls must exist before the tree is filled and the texts below are changed.
			InitializeComponent();

            m_objManage = new clsDclDesignForm();
            // The tree load does not read m_intFlag, so it can run before the flag is stored.
            this.m_mthGetReportCategory();
            m_intFlag = p_intFlag; 
            // The designer texts are for saving, so open mode replaces the title, the location
            // label and the OK button caption.
            if (m_intFlag == 0)
            {
                this.Text = "打开报表";
                m_labLocation.Text = "查找范围:";
                m_cmdOK.Text = "打开";
                
            }
            else
            {
                // Save mode starts with the caller's name in the name box.
                m_txtReportName.Text = p_strReportName;
            }

		}

        /// <summary>
        /// Loads all categories in one call, adds a root node, then hangs the category rows under
        /// it recursively. The root's Tag is the boxed int 0, which is how AfterSelect tells the
        /// root apart from DataRowView-tagged nodes.
        /// </summary>
        public void m_mthGetReportCategory()
        {           
            m_objManage.m_lngGetReportCategory(out p_dtbRecord);

            DataView rdvChild = new DataView(p_dtbRecord);

            // Top-level categories carry parent seq 0.
            rdvChild.RowFilter = "parentseq_int = 0";

            TreeNode tnRoot = new TreeNode("报表分类");
            tnRoot.Tag = 0;
            treeViewReportCategory.Nodes.Add(tnRoot);

            this.m_mthAddNode(tnRoot, rdvChild);

            // Only the root is expanded; deeper levels stay collapsed.
            treeViewReportCategory.Nodes[0].Expand();
        }

        /// <summary>
        /// Depth-first build: each row becomes a node tagged with its DataRowView, then a new view
        /// over p_dtbRecord filtered on that row's seq supplies its children. For example, a row
        /// with seq 3 yields the filter "parentseq_int = 3". Recursion stops when a filter matches
        /// no rows, so parent links must form a tree.
        /// </summary>
        public void m_mthAddNode(TreeNode p_TreeNode, DataView p_dtvReportCategory)
        {
            foreach (DataRowView drvReportCategory in p_dtvReportCategory)
            {
                TreeNode tnChild = new TreeNode(drvReportCategory["catename_vchr"].ToString().Trim());
                tnChild.Tag = drvReportCategory;
                p_TreeNode.Nodes.Add(tnChild);

                DataView rdvChild = new DataView(p_dtbRecord);

                // Convert.ToInt16 throws OverflowException for a seq above 32767.
                rdvChild.RowFilter = "parentseq_int = " + Convert.ToInt16(drvReportCategory["seq_int"]);

                this.m_mthAddNode(tnChild, rdvChild);

            }
        }

        /// <summary>
        /// Creates a category under the current one with a default name. It saves first so the ref
        /// call can hand back the stored object, adds it to the list, and opens label editing so
        /// the user can name it. AfterLabelEdit then persists the name.
        /// </summary>
        private void m_cmdAddNewReportCategory_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cls_pbreport_categoryVO objCategory = new cls_pbreport_categoryVO();
                objCategory.m_strCATENAME_VCHR = "新建报表分类";
                objCategory.m_intPARENTSEQ_INT = m_objCategory.m_intSEQ_INT;

                m_objManage.m_lngSaveNewReportCategory(ref objCategory);

                ListViewItem lviReportCategory = new ListViewItem(objCategory.m_strCATENAME_VCHR);
                lviReportCategory.Tag = p_dtbRecord;
                lviReportCategory.ImageIndex = 0;

                lviReportCategory.Selected = true;
                lviReportCategory.Focused = true;

                // The list takes focus so the new item is the active one when label editing
                // starts.
                if (!m_lsvReports.Focused)
                {
                    m_lsvReports.Focus();
                }

                // This Tag replaces the earlier one. Rename, delete, drag and double-click all
                // branch on the Tag being a category VO.
                lviReportCategory.Tag = objCategory;

                m_lsvReports.Items.Add(lviReportCategory);

                lviReportCategory.BeginEdit();
            }
            catch (Exception exp)
            {
                // If the save throws, the item is never added to the list.
                MessageBox.Show(exp.Message, "新增报表分类失败！");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Deletes the selected category or report after confirmation. The store is changed first,
        /// and the list item is removed only if that call returns without an exception.
        /// </summary>
        private void ToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (m_lsvReports.SelectedItems.Count > 0)
            {
                if (m_lsvReports.SelectedItems[0].Tag is cls_pbreport_categoryVO)
                {
                    if (MessageBox.Show("确认删除该报表分类么！", "删除该报表分类", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {

                        try
                        {
                            int intReportCategoryId = ((cls_pbreport_categoryVO)(m_lsvReports.SelectedItems[0].Tag)).m_intSEQ_INT;

                            m_objManage.m_lngDelReportCategory(intReportCategoryId);

                            m_lsvReports.SelectedItems[0].Remove();
                        }
                        catch (Exception exp)
                        {
                            MessageBox.Show(exp.Message, "删除报表分类失败！");
                        }
                    }
                }
                else if(m_lsvReports.SelectedItems[0].Tag is clsPbreportVO)
                {
                    if (MessageBox.Show("确认删除该报表么！", "删除该报表", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {

                        try
                        {
                            int intReportId = ((clsPbreportVO)(m_lsvReports.SelectedItems[0].Tag)).m_intSEQ_INT;

                            m_objManage.m_lngDelReprot(intReportId);

                            m_lsvReports.SelectedItems[0].Remove();
                        }
                        catch (Exception exp)
                        {
                            MessageBox.Show(exp.Message, "删除报表失败！");
                        }
                    }                
                }
            }

        }

        /// <summary>
        /// Suppresses the rename/delete menu when the right-click lands where nothing is selected.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (m_lsvReports.SelectedItems.Count < 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only starts editing; validation and saving happen in m_lsvReports_AfterLabelEdit.
        /// </summary>
        private void ToolStripMenuItem0_Click(object sender, System.EventArgs e)
        {
            if (m_lsvReports.SelectedItems.Count > 0)
            {
                m_lsvReports.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Label is null when the edit was cancelled or left unchanged, so nothing is saved then.
        /// </summary>
        private void m_lsvReports_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null)  
            {
                return;
            }

            if (m_lsvReports.Items[e.Item].Tag is cls_pbreport_categoryVO)
            {
                // An empty or over-15-character name cancels the edit and reopens it. For example,
                // a 16-character name is rejected and the box stays open.
                if (e.Label == "")
                {
                    MessageBox.Show("报表分类名称不能为空！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.CancelEdit = true;
                    m_lsvReports.Items[e.Item].BeginEdit();
                    return;
                }

                if (e.Label.Length > 15)
                {
                    MessageBox.Show("报表分类名必须小于15个字符！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.CancelEdit = true;
                    m_lsvReports.Items[e.Item].BeginEdit();
                    return;
                }
                // The VO is updated before the save, so if the save throws, both the VO and the
                // item keep the new text.
                cls_pbreport_categoryVO objCategory = (cls_pbreport_categoryVO)(m_lsvReports.Items[e.Item].Tag);
                objCategory.m_strCATENAME_VCHR = e.Label;

                try
                {
                    m_objManage.m_lngEditReportCategory(objCategory);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "重命名失败！");
                }
               
            }
            else if (m_lsvReports.Items[e.Item].Tag is clsPbreportVO)
            {                
                if (e.Label == "")
                {
                    MessageBox.Show("报表名称不能为空！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.CancelEdit = true;
                    m_lsvReports.Items[e.Item].BeginEdit();
                    return;
                }

                // Report names are held to the same 15-character limit as category names.
                if (e.Label.Length > 15)
                {
                    MessageBox.Show("报表分类名必须小于25个字符！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.CancelEdit = true;
                    m_lsvReports.Items[e.Item].BeginEdit();
                    return;
                }
                clsPbreportVO objReport = (clsPbreportVO)(m_lsvReports.Items[e.Item].Tag);
                objReport.m_strREPORTNAME_VCHR = e.Label;

                try
                {
                    // Report changes go through m_lngEditNameCategory; category changes go through
                    // m_lngEditReportCategory.
                    m_objManage.m_lngEditNameCategory(objReport);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "重命名失败！");
                }

            }
        }

        /// <summary>
        /// Refills the list for m_objCategory. It clears the list, adds child categories with image
        /// 0, then lets m_mthGetReportsCategoryID append the reports. Clearing must come first
        /// because the report step only appends.
        /// </summary>
        public void m_mthGetReportCategoryByParentID()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cls_pbreport_categoryVO[] objArrCategory;
                m_objManage.m_lngGetReportCategoryByParentID(m_objCategory.m_intSEQ_INT,out objArrCategory);

                m_lsvReports.Items.Clear();

                ListViewItem[] lviReportCategory = new ListViewItem[objArrCategory.Length];
                int intIndex = 0;

                foreach (cls_pbreport_categoryVO objRow in objArrCategory)
                {
                    lviReportCategory[intIndex] = new ListViewItem(objRow.m_strCATENAME_VCHR);
                    lviReportCategory[intIndex].Tag = objRow;
                    lviReportCategory[intIndex].ImageIndex = 0;
                    intIndex++;
                }

                m_lsvReports.Items.AddRange(lviReportCategory);

                this.m_mthGetReportsCategoryID();

                // The location box shows the category just loaded, including after an up-button
                // move.
                m_txtCategoryName.Text = m_objCategory.m_strCATENAME_VCHR;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "获取类型失败！");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
              

        /// <summary>
        /// A DataRowView tag is copied into a fresh category VO. The root's Int32 tag becomes a
        /// synthetic category with seq 0, which loads the top-level categories.
        /// </summary>
        private void treeViewReportCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DataRowView)
            {
                m_objCategory = new cls_pbreport_categoryVO();
                m_objCategory.m_intSEQ_INT = Convert.ToInt16(((DataRowView)(e.Node.Tag))["seq_int"]);
                m_objCategory.m_strCATENAME_VCHR = ((DataRowView)(e.Node.Tag))["catename_vchr"].ToString();
                m_objCategory.m_intPARENTSEQ_INT = Convert.ToInt16(((DataRowView)(e.Node.Tag))["parentseq_int"]);           
                this.m_mthGetReportCategoryByParentID();
            }
            else if (e.Node.Tag is Int32)
            {
                m_objCategory = new cls_pbreport_categoryVO();
                m_objCategory.m_intSEQ_INT = 0;
                m_objCategory.m_strCATENAME_VCHR = "报表分类";
                m_objCategory.m_intPARENTSEQ_INT = 0;
                this.m_mthGetReportCategoryByParentID();
            }
        }

        /// <summary>
        /// Also called by the OK button with null arguments, so sender and e are never read. A
        /// selected category is opened in place. A selected report is returned only in open mode.
        /// With nothing selected in save mode, the name is validated and returned. In save mode
        /// with an item selected, the dialog stays open.
        /// </summary>
        private void m_lsvReports_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_lsvReports.SelectedItems.Count > 0)
            {
                if (m_lsvReports.SelectedItems[0].Tag is cls_pbreport_categoryVO)
                {
                    m_objCategory = (cls_pbreport_categoryVO)(m_lsvReports.SelectedItems[0].Tag);
                    this.m_mthGetReportCategoryByParentID();
                }
                else
                {
                    if (m_intFlag == 0)
                    {
                        m_objReport = (clsPbreportVO)(m_lsvReports.SelectedItems[0].Tag);
                        // Setting DialogResult closes the modal dialog with OK.
                        this.DialogResult = DialogResult.OK;
                    }
                }

            }
            else if(m_intFlag == 1)
            {
                if (m_txtReportName.Text.Trim() == "")
                {
                    MessageBox.Show("报表名称不能空！", "新增报表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtReportName.Focus();
                    return;
                }
                // The length check runs on the trimmed text, so a name of 15 characters plus
                // spaces passes.
                if (m_txtReportName.Text.Trim().Length > 15)
                {
                    MessageBox.Show("报表分类名必须小于25个字符！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtReportName.Focus();
                    return;
                }
                m_strReportName = m_txtReportName.Text.Trim();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Appends the current category's reports after its subcategories. The columns fill name,
        /// PBL path, PBL name and DataWindow object in header order, and image 2 is the report
        /// picture in bigImageList. The cursor is reset after the catch, so it is restored on both
        /// paths.
        /// </summary>
        private void m_mthGetReportsCategoryID()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                clsPbreportVO[] objArrReports;
                m_objManage.m_lngGetReportsByCategoryID(m_objCategory.m_intSEQ_INT , out objArrReports);
                int intIndex = 0;
                ListViewItem[] lviTemp = new ListViewItem[objArrReports.Length];
                foreach (clsPbreportVO objRow in objArrReports)
                {
                    lviTemp[intIndex] = new ListViewItem(objRow.m_strREPORTNAME_VCHR);
                    lviTemp[intIndex].SubItems.Add(objRow.m_strPBLPATH_VCHR );
                    lviTemp[intIndex].SubItems.Add(objRow.m_strPBLNAME_VCHR );
                    lviTemp[intIndex].SubItems.Add(objRow.m_strDWOBJNAME_VCHR);
                    lviTemp[intIndex].Tag = objRow;
                    lviTemp[intIndex].ImageIndex = 2;
                    intIndex++;
                }

                m_lsvReports.Items.AddRange(lviTemp);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "出错！");
            }
            this.Cursor = Cursors.Default;        
        }

        /// <summary>
        /// Moves to the parent category by fetching it from its seq, then reloads the list. The
        /// tree selection does not move.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_objManage.m_lngGetReportCategoryByID(m_objCategory.m_intPARENTSEQ_INT, out m_objCategory);
                this.m_mthGetReportCategoryByParentID();
             
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "向上一级分类失败！");
            }
        }

        /// <summary>
        /// The tree must be cleared first, or m_mthGetReportCategory would add a second root; the
        /// category table is also reloaded.
        /// </summary>
        private void ToolStripMenuItemFresh_Click(object sender, System.EventArgs e)
        {
            this.treeViewReportCategory.Nodes.Clear();
            this.m_mthGetReportCategory();
        }

        /// <summary>
        /// Every position accepts a move; m_lsvReports_DragDrop decides whether anything changes.
        /// </summary>
        private void m_lsvReports_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_lsvReports_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem lvi = (ListViewItem)e.Item;

            // The ListViewItem itself is the drag data, so m_lsvReports_DragDrop retrieves it by
            // type.
            m_lsvReports.DoDragDrop(lvi, DragDropEffects.Move);
        }

        /// <summary>
        /// Drop coordinates arrive in screen space and are converted to list space to find the
        /// target item. Only a category target different from the dragged item counts. A dragged
        /// category gets the target as its parent, and a dragged report gets it as its category.
        /// The dragged item leaves the list even if the save threw.
        /// </summary>
        private void m_lsvReports_DragDrop(object sender, DragEventArgs e)
        {
            Point point = m_lsvReports.PointToClient(new Point(e.X, e.Y));
            ListViewItem lvi = m_lsvReports.GetItemAt(point.X, point.Y);

            if (lvi == null)
            {
                return;
            }

            ListViewItem lviDrag = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

            if (lviDrag == null || lviDrag == lvi)
            {
                return;
            }

            if (lvi.Tag is cls_pbreport_categoryVO)
            {
                if (lviDrag.Tag is cls_pbreport_categoryVO)
                {
                    cls_pbreport_categoryVO objCategory = (cls_pbreport_categoryVO)(lviDrag.Tag);
                    objCategory.m_intPARENTSEQ_INT = ((cls_pbreport_categoryVO)(lvi.Tag)).m_intSEQ_INT;
                    try
                    {
                        m_objManage.m_lngEditReportCategory(objCategory);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message, "拖动报表分类失败！");
                    }
                }
                else if(lviDrag.Tag is clsPbreportVO)
                {
                    clsPbreportVO objReport = (clsPbreportVO)(lviDrag.Tag);
                    objReport.m_intCATESEQ_INT = ((cls_pbreport_categoryVO)(lvi.Tag)).m_intSEQ_INT;
                    try
                    {
                        m_objManage.m_lngEditNameCategory(objReport);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message, "拖动报表失败！");
                    }
                }
                lviDrag.Remove();
                lvi.Selected = true;
                lvi.Focused = true;
            }
        }

        private void m_lsvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In open mode, selecting a report copies its name into the name box.
            if (m_intFlag == 0 && m_lsvReports.SelectedItems.Count > 0 && m_lsvReports.SelectedItems[0].Tag is clsPbreportVO)
                {
                        m_txtReportName.Text = ((clsPbreportVO)(m_lsvReports.SelectedItems[0].Tag)).m_strREPORTNAME_VCHR;
                }
        }

        /// <summary>
        /// OK reuses the double-click logic. The designer gives this button DialogResult None, so
        /// the dialog closes only when that logic sets a result.
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_lsvReports_MouseDoubleClick(null, null);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container that owns the menus and image lists, then the base
        /// form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Designer-built layout. SmallImageList1 holds the closed folder and open folder images,
		/// used as the tree's normal and selected images. bigImageList adds the report image at
		/// index 2, and m_cmdCancel closes the dialog with Cancel without any handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveReportDialogue));
            this.treeViewReportCategory = new System.Windows.Forms.TreeView();
            this.contextMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemFresh = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_lsvReports = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bigImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_cmdAddNewReportCategory = new System.Windows.Forms.ToolStripButton();
            this.m_txtCategoryName = new System.Windows.Forms.TextBox();
            this.m_labLocation = new System.Windows.Forms.Label();
            this.m_txtReportName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStripTree.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewReportCategory
            // 
            this.treeViewReportCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewReportCategory.ContextMenuStrip = this.contextMenuStripTree;
            this.treeViewReportCategory.HideSelection = false;
            this.treeViewReportCategory.ImageIndex = 0;
            this.treeViewReportCategory.ImageList = this.SmallImageList1;
            this.treeViewReportCategory.ItemHeight = 20;
            this.treeViewReportCategory.Location = new System.Drawing.Point(11, 6);
            this.treeViewReportCategory.Name = "treeViewReportCategory";
            this.treeViewReportCategory.SelectedImageIndex = 1;
            this.treeViewReportCategory.Size = new System.Drawing.Size(185, 381);
            this.treeViewReportCategory.TabIndex = 0;
            this.treeViewReportCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReportCategory_AfterSelect);
            // 
            // contextMenuStripTree
            // 
            this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFresh});
            this.contextMenuStripTree.Name = "contextMenuStripTree";
            this.contextMenuStripTree.Size = new System.Drawing.Size(110, 26);
            // 
            // ToolStripMenuItemFresh
            // 
            this.ToolStripMenuItemFresh.Name = "ToolStripMenuItemFresh";
            this.ToolStripMenuItemFresh.Size = new System.Drawing.Size(109, 22);
            this.ToolStripMenuItemFresh.Text = "刷新";
            this.ToolStripMenuItemFresh.Click += new System.EventHandler(this.ToolStripMenuItemFresh_Click);
            // 
            // SmallImageList1
            // 
            this.SmallImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallImageList1.ImageStream")));
            this.SmallImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.SmallImageList1.Images.SetKeyName(0, "CLSDFOLD.ICO");
            this.SmallImageList1.Images.SetKeyName(1, "OPENFOLD.ICO");
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdCancel.Location = new System.Drawing.Point(669, 361);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(65, 28);
            this.m_cmdCancel.TabIndex = 9;
            this.m_cmdCancel.Text = "取消(&C)";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdOK.Location = new System.Drawing.Point(599, 361);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(63, 28);
            this.m_cmdOK.TabIndex = 8;
            this.m_cmdOK.Text = "保存(&S)";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_lsvReports
            // 
            this.m_lsvReports.AllowDrop = true;
            this.m_lsvReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvReports.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvReports.FullRowSelect = true;
            this.m_lsvReports.GridLines = true;
            this.m_lsvReports.LabelEdit = true;
            this.m_lsvReports.LargeImageList = this.bigImageList;
            this.m_lsvReports.Location = new System.Drawing.Point(204, 39);
            this.m_lsvReports.MultiSelect = false;
            this.m_lsvReports.Name = "m_lsvReports";
            this.m_lsvReports.Size = new System.Drawing.Size(530, 314);
            this.m_lsvReports.SmallImageList = this.SmallImageList1;
            this.m_lsvReports.TabIndex = 7;
            this.m_lsvReports.UseCompatibleStateImageBehavior = false;
            this.m_lsvReports.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvReports_MouseDoubleClick);
            this.m_lsvReports.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_lsvReports_DragDrop);
            this.m_lsvReports.DragOver += new System.Windows.Forms.DragEventHandler(this.m_lsvReports_DragOver);
            this.m_lsvReports.SelectedIndexChanged += new System.EventHandler(this.m_lsvReports_SelectedIndexChanged);
            this.m_lsvReports.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_lsvReports_AfterLabelEdit);
            this.m_lsvReports.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_lsvReports_ItemDrag);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "报表名称";
            this.columnHeader1.Width = 113;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "PBL文件路径";
            this.columnHeader2.Width = 209;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "PBL文件名";
            this.columnHeader3.Width = 151;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "DataWindow对象名";
            this.columnHeader4.Width = 252;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem0,
            this.ToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItem0
            // 
            this.ToolStripMenuItem0.Name = "ToolStripMenuItem0";
            this.ToolStripMenuItem0.Size = new System.Drawing.Size(137, 22);
            this.ToolStripMenuItem0.Text = "重命名(&M)";
            this.ToolStripMenuItem0.Click += new System.EventHandler(this.ToolStripMenuItem0_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.ToolStripMenuItem1.Text = "删除(&D)";
            this.ToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
            // 
            // bigImageList
            // 
            this.bigImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("bigImageList.ImageStream")));
            this.bigImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.bigImageList.Images.SetKeyName(0, "CLSDFOLD.ICO");
            this.bigImageList.Images.SetKeyName(1, "OPENFOLD.ICO");
            this.bigImageList.Images.SetKeyName(2, "报表.bmp");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.m_cmdAddNewReportCategory});
            this.toolStrip1.Location = new System.Drawing.Point(652, 7);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(56, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "向上一级";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // m_cmdAddNewReportCategory
            // 
            this.m_cmdAddNewReportCategory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_cmdAddNewReportCategory.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddNewReportCategory.Image")));
            this.m_cmdAddNewReportCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddNewReportCategory.Name = "m_cmdAddNewReportCategory";
            this.m_cmdAddNewReportCategory.Size = new System.Drawing.Size(23, 22);
            this.m_cmdAddNewReportCategory.Text = "新建报表分类";
            this.m_cmdAddNewReportCategory.Click += new System.EventHandler(this.m_cmdAddNewReportCategory_Click);
            // 
            // m_txtCategoryName
            // 
            this.m_txtCategoryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtCategoryName.Location = new System.Drawing.Point(274, 6);
            this.m_txtCategoryName.Name = "m_txtCategoryName";
            this.m_txtCategoryName.Size = new System.Drawing.Size(369, 23);
            this.m_txtCategoryName.TabIndex = 11;
            // 
            // m_labLocation
            // 
            this.m_labLocation.AutoSize = true;
            this.m_labLocation.Location = new System.Drawing.Point(208, 11);
            this.m_labLocation.Name = "m_labLocation";
            this.m_labLocation.Size = new System.Drawing.Size(56, 14);
            this.m_labLocation.TabIndex = 12;
            this.m_labLocation.Text = "保存在:";
            // 
            // m_txtReportName
            // 
            this.m_txtReportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtReportName.Location = new System.Drawing.Point(261, 364);
            this.m_txtReportName.MaxLength = 25;
            this.m_txtReportName.Name = "m_txtReportName";
            this.m_txtReportName.Size = new System.Drawing.Size(330, 23);
            this.m_txtReportName.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 367);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "报表名:";
            // 
            // frmSaveReportDialogue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 397);
            this.Controls.Add(this.m_txtReportName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_lsvReports);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.treeViewReportCategory);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_txtCategoryName);
            this.Controls.Add(this.m_labLocation);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 424);
            this.Name = "frmSaveReportDialogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保存报表";
            this.contextMenuStripTree.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
