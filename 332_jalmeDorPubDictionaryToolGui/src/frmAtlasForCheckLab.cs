/*
 * An MDI child form that keeps a two-level catalogue of picture categories and items, and the
 * image files attached to each item. On load, category records from objDomain are built into a
 * tree under one root node labelled strDIR. Item records are hung under their category nodes the
 * first time any node expands. Selecting an item node lists its pictures, and selecting a picture
 * row loads its file from a shared folder derived from the executable path. Every add, change or
 * delete calls objDomain first and only updates the tree, list or files after a success code.
 * Category and item edits open frmAtlasForCheckLabMessage with this form, the selected node and a
 * mode string, and the public m_mth methods here take a record and a node in that same shape.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// Summary description for frmAtlasForCheckLab.
    /// </summary>
    public class frmAtlasForCheckLab : frmMDI_Child_Base
    {
        private System.Windows.Forms.TreeView trvAliasType;
        private System.Windows.Forms.ListView lsvAliasPictures;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtPictrueName;
        private System.Windows.Forms.Label lblPictrueName;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ContextMenu ctmTrvAlias;
        private System.Windows.Forms.MenuItem mniAddType;
        private System.Windows.Forms.MenuItem mniModifyType;
        private System.Windows.Forms.MenuItem mniDeleteType;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mniAddItem;
        private System.Windows.Forms.MenuItem mniModifyItem;
        private System.Windows.Forms.MenuItem mniDeleteItem;
        private System.Windows.Forms.PictureBox picCurrent;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList imageList1;
        private GroupBox groupBox1;
        private Label lblItemRemark;
        private Button cmdAddPic;
        private Button cmdSelect;
        private GroupBox groupBox2;
        private Button m_cmdDelete;
        /// <summary>
        /// Data access object behind every fetch, insert, update and delete on this form.
        /// </summary>
        private clsAtlasForCheckLabDomain objDomain;
        private System.ComponentModel.IContainer components;

        #region *******共用数据模型*******
        /// <summary> 
        /// 目录项
        /// </summary>
        private clsKnowledgeAtlasTypeForCheckLab[] objKnowledgeAtlasTypeForCheckLab;
        /// <summary>
        /// Serves as the root node's text and as the root test in mniDeleteType_Click and
        /// ctmTrvAlias_Popup, which compare node text rather than Tag, since the root has no Tag.
        /// </summary>
        private const string strDIR = "检验图谱";
        /// <summary>
        /// Set by cmdSelect_Click to the file last browsed, and used as the copy source by
        /// m_blnCopyFile; it stays null until a file has been browsed.
        /// </summary>
        private FileInfo objFileInfo = null;
        /// <summary>
        /// Starts at 0 and is set to 1 once m_mthLoadTrvAliasItem has attached item nodes, so items
        /// are added only once and not on every expand.
        /// </summary>
        private int intOnly = 0;
        /// <summary>
        /// FullPath of the last selected node. m_blnCopyFile and m_mthDelPicFile split it only to
        /// count its segments.
        /// </summary>
        private string strCurrentPath = "";

        #endregion
        public frmAtlasForCheckLab()
        {
            // The root node is added after InitializeComponent because trvAliasType exists only
            // from then on; frmAtlasForCheckLab_Load fills Nodes[0].
            objDomain = new clsAtlasForCheckLabDomain();
            InitializeComponent();
            TreeNode trnDIR = new TreeNode(strDIR);
            trvAliasType.Nodes.Add(trnDIR);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAtlasForCheckLab));
            this.trvAliasType = new System.Windows.Forms.TreeView();
            this.ctmTrvAlias = new System.Windows.Forms.ContextMenu();
            this.mniAddType = new System.Windows.Forms.MenuItem();
            this.mniModifyType = new System.Windows.Forms.MenuItem();
            this.mniDeleteType = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mniAddItem = new System.Windows.Forms.MenuItem();
            this.mniModifyItem = new System.Windows.Forms.MenuItem();
            this.mniDeleteItem = new System.Windows.Forms.MenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lsvAliasPictures = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.txtPictrueName = new System.Windows.Forms.TextBox();
            this.lblPictrueName = new System.Windows.Forms.Label();
            this.picCurrent = new System.Windows.Forms.PictureBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblItemRemark = new System.Windows.Forms.Label();
            this.cmdAddPic = new System.Windows.Forms.Button();
            this.cmdSelect = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvAliasType
            // 
            this.trvAliasType.BackColor = System.Drawing.Color.White;
            this.trvAliasType.ContextMenu = this.ctmTrvAlias;
            this.trvAliasType.Dock = System.Windows.Forms.DockStyle.Left;
            this.trvAliasType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.trvAliasType.ForeColor = System.Drawing.Color.Black;
            this.trvAliasType.ImageList = this.imageList1;
            this.trvAliasType.ItemHeight = 16;
            this.trvAliasType.Location = new System.Drawing.Point(0, 0);
            this.trvAliasType.Name = "trvAliasType";
            this.trvAliasType.Size = new System.Drawing.Size(196, 673);
            this.trvAliasType.TabIndex = 1;
            this.trvAliasType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvAliasType_AfterSelect);
            this.trvAliasType.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvAliasType_BeforeExpand);
            // 
            // ctmTrvAlias
            // 
            this.ctmTrvAlias.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAddType,
            this.mniModifyType,
            this.mniDeleteType,
            this.menuItem4,
            this.mniAddItem,
            this.mniModifyItem,
            this.mniDeleteItem});
            this.ctmTrvAlias.Popup += new System.EventHandler(this.ctmTrvAlias_Popup);
            // 
            // mniAddType
            // 
            this.mniAddType.Index = 0;
            this.mniAddType.Text = "添加分类";
            this.mniAddType.Click += new System.EventHandler(this.mniAddType_Click);
            // 
            // mniModifyType
            // 
            this.mniModifyType.Index = 1;
            this.mniModifyType.Text = "修改类名";
            this.mniModifyType.Click += new System.EventHandler(this.mniModifyType_Click);
            // 
            // mniDeleteType
            // 
            this.mniDeleteType.Index = 2;
            this.mniDeleteType.Text = "删除分类";
            this.mniDeleteType.Click += new System.EventHandler(this.mniDeleteType_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            // 
            // mniAddItem
            // 
            this.mniAddItem.Index = 4;
            this.mniAddItem.Text = "添加类项";
            this.mniAddItem.Click += new System.EventHandler(this.mniAddItem_Click);
            // 
            // mniModifyItem
            // 
            this.mniModifyItem.Index = 5;
            this.mniModifyItem.Text = "修改项名";
            this.mniModifyItem.Click += new System.EventHandler(this.mniModifyItem_Click);
            // 
            // mniDeleteItem
            // 
            this.mniDeleteItem.Index = 6;
            this.mniDeleteItem.Text = "删除类项";
            this.mniDeleteItem.Click += new System.EventHandler(this.mniDeleteItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lsvAliasPictures
            // 
            this.lsvAliasPictures.BackColor = System.Drawing.Color.White;
            this.lsvAliasPictures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lsvAliasPictures.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvAliasPictures.ForeColor = System.Drawing.Color.Black;
            this.lsvAliasPictures.FullRowSelect = true;
            this.lsvAliasPictures.GridLines = true;
            this.lsvAliasPictures.Location = new System.Drawing.Point(200, 124);
            this.lsvAliasPictures.MultiSelect = false;
            this.lsvAliasPictures.Name = "lsvAliasPictures";
            this.lsvAliasPictures.Size = new System.Drawing.Size(256, 132);
            this.lsvAliasPictures.TabIndex = 288;
            this.lsvAliasPictures.View = System.Windows.Forms.View.Details;
            this.lsvAliasPictures.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvAliasPictures_KeyDown);
            this.lsvAliasPictures.SelectedIndexChanged += new System.EventHandler(this.lsvAliasPictures_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "              图片名称";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "picpath";
            this.columnHeader2.Width = 0;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "picid";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "itemid";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "remark";
            this.columnHeader5.Width = 0;
            // 
            // txtPictrueName
            // 
            this.txtPictrueName.BackColor = System.Drawing.Color.White;
            this.txtPictrueName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPictrueName.ForeColor = System.Drawing.Color.Black;
            this.txtPictrueName.Location = new System.Drawing.Point(520, 124);
            this.txtPictrueName.Name = "txtPictrueName";
            this.txtPictrueName.Size = new System.Drawing.Size(268, 23);
            this.txtPictrueName.TabIndex = 290;
            this.txtPictrueName.Text = "";
            // 
            // lblPictrueName
            // 
            this.lblPictrueName.AutoSize = true;
            this.lblPictrueName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPictrueName.ForeColor = System.Drawing.Color.Black;
            this.lblPictrueName.Location = new System.Drawing.Point(465, 124);
            this.lblPictrueName.Name = "lblPictrueName";
            this.lblPictrueName.Size = new System.Drawing.Size(48, 19);
            this.lblPictrueName.TabIndex = 289;
            this.lblPictrueName.Text = "名称：";
            this.lblPictrueName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCurrent
            // 
            this.picCurrent.BackColor = System.Drawing.SystemColors.Control;
            this.picCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCurrent.Location = new System.Drawing.Point(3, 19);
            this.picCurrent.Name = "picCurrent";
            this.picCurrent.Size = new System.Drawing.Size(582, 334);
            this.picCurrent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCurrent.TabIndex = 291;
            this.picCurrent.TabStop = false;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRemark.ForeColor = System.Drawing.Color.Black;
            this.lblRemark.Location = new System.Drawing.Point(465, 156);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(48, 19);
            this.lblRemark.TabIndex = 292;
            this.lblRemark.Text = "备注：";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.White;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Location = new System.Drawing.Point(520, 156);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(268, 96);
            this.txtRemark.TabIndex = 293;
            this.txtRemark.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.lblItemRemark);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(200, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 112);
            this.groupBox1.TabIndex = 298;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图类注释：";
            // 
            // lblItemRemark
            // 
            this.lblItemRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemRemark.ForeColor = System.Drawing.Color.Black;
            this.lblItemRemark.Location = new System.Drawing.Point(12, 24);
            this.lblItemRemark.Name = "lblItemRemark";
            this.lblItemRemark.Size = new System.Drawing.Size(568, 80);
            this.lblItemRemark.TabIndex = 299;
            // 
            // cmdAddPic
            // 
            this.cmdAddPic.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.cmdAddPic.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdAddPic.Location = new System.Drawing.Point(204, 620);
            this.cmdAddPic.Name = "cmdAddPic";
            this.cmdAddPic.Size = new System.Drawing.Size(84, 28);
            this.cmdAddPic.TabIndex = 299;
            this.cmdAddPic.Text = "添加图片";
            this.cmdAddPic.Click += new System.EventHandler(this.cmdAddPic_Click);
            // 
            // cmdSelect
            // 
            this.cmdSelect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.cmdSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSelect.Location = new System.Drawing.Point(448, 620);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(84, 28);
            this.cmdSelect.TabIndex = 299;
            this.cmdSelect.Text = "查找图片";
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picCurrent);
            this.groupBox2.Location = new System.Drawing.Point(200, 260);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(588, 356);
            this.groupBox2.TabIndex = 300;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "图片预览区";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Location = new System.Drawing.Point(326, 620);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(84, 28);
            this.m_cmdDelete.TabIndex = 299;
            this.m_cmdDelete.Text = "删除图片";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // frmAtlasForCheckLab
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(792, 673);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdAddPic);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblPictrueName);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtPictrueName);
            this.Controls.Add(this.cmdSelect);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lsvAliasPictures);
            this.Controls.Add(this.trvAliasType);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAtlasForCheckLab";
            this.Text = "知识管理—图谱";
            this.Load += new System.EventHandler(this.frmAtlasForCheckLab_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private void frmAtlasForCheckLab_Load(object sender, System.EventArgs e)
        {
            // Clearing the root's children before rebuilding keeps a repeated load from adding
            // duplicate categories. A null result leaves only the root.
            objKnowledgeAtlasTypeForCheckLab = objDomain.m_clsGetAtlasTypeArr();
            trvAliasType.Nodes[0].Nodes.Clear();
            if (objKnowledgeAtlasTypeForCheckLab != null)
            {
                m_mthLoadtrvAliasType(trvAliasType.Nodes[0]);
                trvAliasType.SelectedNode = trvAliasType.Nodes[0];
                // Expanding the root fires trvAliasType_BeforeExpand while intOnly is still 0, so
                // item nodes get attached as part of loading.
                trvAliasType.SelectedNode.Expand();
            }
            //设置删除按钮为不能用状态
            m_cmdDelete.Enabled = false;
        }

        /// <summary>
        /// 加载检验图谱目录树
        /// </summary>
        private void m_mthLoadtrvAliasType(TreeNode nodeCurrent)
        {
            // Builds the subtree recursively by scanning the whole category array once for each
            // node. At the root it picks records whose parent ID is "00000". Below the root it
            // picks records whose parent ID equals the node's own type ID. Example: A (ID 01,
            // parent 00000) and B (ID 02, parent 01) give root → A, then the recursion into A
            // finds B. An exception ends the build and leaves whatever part was already added.
            try
            {
                TreeNode trnTemp;
                for (int i = 0; i < objKnowledgeAtlasTypeForCheckLab.Length; i++)
                {
                    trnTemp = new TreeNode(objKnowledgeAtlasTypeForCheckLab[i].strAtlasTypeName, 0, 0);
                    trnTemp.Tag = objKnowledgeAtlasTypeForCheckLab[i];
                    if (nodeCurrent.Equals(trvAliasType.Nodes[0]))
                    {
                        if (objKnowledgeAtlasTypeForCheckLab[i].strParentDeptID.ToString() == "00000")
                        {
                            nodeCurrent.Nodes.Add(trnTemp);
                            m_mthLoadtrvAliasType(trnTemp);
                        }
                    }
                    else
                    {
                        if (objKnowledgeAtlasTypeForCheckLab[i].strParentDeptID.ToString() ==
                            ((clsKnowledgeAtlasTypeForCheckLab)nodeCurrent.Tag).strAtlasTypeID)
                        {
                            nodeCurrent.Nodes.Add(trnTemp);
                            m_mthLoadtrvAliasType(trnTemp);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 加载检验图谱项目树
        /// </summary>
        private void trvAliasType_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // BeforeExpand fires for any node, but items are fetched only while intOnly is 0.
            if (intOnly == 0)
                m_mthLoadTrvAliasItem();
        }
        /// <summary>
        /// 加载检验图谱项目树
        /// </summary>
        private void m_mthLoadTrvAliasItem()
        {
            // If the fetch returns null, intOnly stays 0, so the next expand tries again.
            clsKnowledgeAtlasItemForCheckLab[] objHRPSrvResult = objDomain.m_clsGetAtlasItemArr();
            if (objHRPSrvResult == null)
                return;
            TreeNode trnTemp;
            for (int i = 0; i < objHRPSrvResult.Length; i++)
            {
                // Finds the category node whose type ID matches. Items whose category is not in
                // the tree are skipped.
                TreeNode trnParent = m_mthSeachNodeInTreeView(trvAliasType, objHRPSrvResult[i].strAtlasTypeID.ToString());
                if (trnParent != null)
                {
                    trnTemp = new TreeNode(objHRPSrvResult[i].strAtlasItemName, 1, 1);
                    trnTemp.Tag = objHRPSrvResult[i];
                    trnParent.Nodes.Add(trnTemp);
                }
            }
            intOnly = 1;
        }
        /// <summary>
        /// 检验图谱用节点查找
        /// </summary>
        private TreeNode m_mthSeachNodeInTreeView(TreeView p_trvView, string p_strValue)
        {
            // Starts at the root's children because the root has no Tag. Each top-level branch is
            // searched depth-first, and the first match is returned.
            for (int i = 0; i < p_trvView.Nodes[0].Nodes.Count; i++)
            {
                TreeNode objNode = m_mthSeachNode(p_trvView.Nodes[0].Nodes[i], p_strValue);
                if (objNode != null)
                    return objNode;
            }
            return null;
        }
        private TreeNode m_mthSeachNode(TreeNode p_trnNode, string p_strValue)
        {
            if (p_trnNode == null)
                return null;
            // A node whose Tag is not a category record, such as an item node, is neither matched
            // nor searched below, so only category nodes can be returned.
            if (p_trnNode.Tag.GetType().Name != "clsKnowledgeAtlasTypeForCheckLab")
                return null;
            else
            {
                if (((clsKnowledgeAtlasTypeForCheckLab)p_trnNode.Tag).strAtlasTypeID == p_strValue)
                    return p_trnNode;
                else
                {
                    for (int i = 0; i < p_trnNode.Nodes.Count; i++)
                    {
                        TreeNode objNode = m_mthSeachNode(p_trnNode.Nodes[i], p_strValue);
                        if (objNode != null)
                            return objNode;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Each selection resets the editors, preview and picture list. The picture controls are
        /// turned on again only when the selected node is an item.
        /// </summary>
        private void trvAliasType_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            //设置删除按钮为不能用状态
            m_cmdDelete.Enabled = false;
            try
            {
                clearUp_All();
                picCurrent.Image = null;
                lsvAliasPictures.Items.Clear();
                txtPictrueName.Enabled = false;
                txtRemark.Enabled = false;
                cmdAddPic.Enabled = false;
                cmdSelect.Enabled = false;

                // The root has a null Tag, so GetType throws here and the catch skips the lines
                // below, which leaves strCurrentPath at its previous value.
                if (trvAliasType.SelectedNode.Tag.GetType().Name == "clsKnowledgeAtlasItemForCheckLab")
                {
                    txtPictrueName.Enabled = true;
                    txtRemark.Enabled = true;
                    cmdAddPic.Enabled = true;
                    cmdSelect.Enabled = true;

                    string str_theID = ((clsKnowledgeAtlasItemForCheckLab)trvAliasType.SelectedNode.Tag).strAtlasItemID.ToString();
                    lblItemRemark.Text = ((clsKnowledgeAtlasItemForCheckLab)trvAliasType.SelectedNode.Tag).strRemark.ToString();
                    m_mthlsvAliasPicturesShow(str_theID);
                }
                // Recorded for m_blnCopyFile and m_mthDelPicFile, which use the segment count of
                // this path.
                strCurrentPath = trvAliasType.SelectedNode.FullPath.ToString();
            }
            catch
            {
            }
        }
        private void mniAddType_Click(object sender, System.EventArgs e)
        {
            // "ta" is the mode string for adding a category; the other menu handlers pass "tm",
            // "ia" and "im".
            frmAtlasForCheckLabMessage objFrm = new frmAtlasForCheckLabMessage(this, (this.trvAliasType.SelectedNode), "ta");
            objFrm.Show();
        }
        /// <summary>
        /// 增加目录树树节点
        /// </summary>
        public void m_mthAppendNewTypeToAtlasTypeTree(clsKnowledgeAtlasTypeForCheckLab objTemp, TreeNode trnTemp)
        {
            // Adds a category node with image index 0 below trnTemp. Nothing is checked for
            // duplicate names or IDs.
            if (objTemp != null && trnTemp != null)
            {
                TreeNode trn = new TreeNode(objTemp.strAtlasTypeName, 0, 0);
                trn.Tag = objTemp;
                trnTemp.Nodes.Add(trn);
            }
        }
        private void mniModifyType_Click(object sender, System.EventArgs e)
        {
            frmAtlasForCheckLabMessage objFrm = new frmAtlasForCheckLabMessage(this, this.trvAliasType.SelectedNode, "tm");
            objFrm.Show();
        }
        /// <summary>
        /// 修改目录树节点数据
        /// </summary>
        public void m_mthModifyAtlasTypeTree(clsKnowledgeAtlasTypeForCheckLab objTemp, TreeNode trnTemp)
        {
            // The text is changed only when both arguments are non-null, while the Tag is replaced
            // with objTemp either way.
            if (objTemp != null && trnTemp != null)
                trnTemp.Text = objTemp.strAtlasTypeName;
            trnTemp.Tag = objTemp;
        }
        /// <summary>
        /// 删除目录树类型
        /// </summary>
        public void mniDeleteType_Click(object sender, System.EventArgs e)
        {
            // The checks run in order: a node with children is refused first, then the root by its
            // text, and only after that is the server asked to delete.
            if (this.trvAliasType.SelectedNode.Nodes.Count != 0)
            {
                MessageBox.Show("请先删除该类的子类或类目！");
            }
            else if (this.trvAliasType.SelectedNode.Text == strDIR)
            {
                MessageBox.Show("根目录不能被删除！");
            }
            else
            {
                // ctmTrvAlias_Popup disables this entry for item nodes, so the Tag here is
                // expected to be a category record. The node is removed only when the domain
                // returns 1.
                long lngRes = objDomain.m_lngDeleteAtliasType(((clsKnowledgeAtlasTypeForCheckLab)this.trvAliasType.SelectedNode.Tag).strAtlasTypeID);
                if (lngRes != 1) return;
                else
                {
                    trvAliasType.SelectedNode.Remove();
                }
            }
        }
        private void mniAddItem_Click(object sender, System.EventArgs e)
        {
            frmAtlasForCheckLabMessage objFrm = new frmAtlasForCheckLabMessage(this, this.trvAliasType.SelectedNode, "ia");
            objFrm.Show();
        }
        /// <summary>
        /// 增加项目树节点
        /// </summary>
        public void m_mthAppendNewItemToAtlasItemTree(clsKnowledgeAtlasItemForCheckLab objTemp, TreeNode trnTemp)
        {
            // Adds an item node with image index 1 and shows the new item's remark in the category
            // note box.
            if (objTemp != null && trnTemp != null)
            {
                TreeNode trn = new TreeNode(objTemp.strAtlasItemName, 1, 1);

                trn.Tag = (object)objTemp;
                trnTemp.Nodes.Add(trn);
                lblItemRemark.Text = objTemp.strRemark;
            }
        }
        private void mniModifyItem_Click(object sender, System.EventArgs e)
        {
            frmAtlasForCheckLabMessage objFrm = new frmAtlasForCheckLabMessage(this, (this.trvAliasType.SelectedNode), "im");
            objFrm.Show();
        }
        /// <summary>
        /// 修改项目树项目
        /// </summary>
        public void m_mthModifyItemToAtlasItemTree(clsKnowledgeAtlasItemForCheckLab objTemp, TreeNode trnTemp)
        {
            // The text is changed only when both arguments are non-null. The Tag and the remark
            // label are then set from objTemp.
            if (objTemp != null && trnTemp != null)
                trnTemp.Text = objTemp.strAtlasItemName;
            trnTemp.Tag = objTemp;
            lblItemRemark.Text = objTemp.strRemark;
        }
        private void mniDeleteItem_Click(object sender, System.EventArgs e)
        {
            // Casts the Tag to an item record. A node whose Tag is a category record makes the
            // cast throw rather than return null.
            if ((clsKnowledgeAtlasItemForCheckLab)this.trvAliasType.SelectedNode.Tag == null)
                return;
            DialogResult dlgTemp = MessageBox.Show("删除类目将删除该类目下的所有图片",
                "ixlavex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlgTemp == DialogResult.Cancel)
                return;
            long lngRes = objDomain.m_lngDeleteAtliasItem(
                ((clsKnowledgeAtlasItemForCheckLab)this.trvAliasType.SelectedNode.Tag).strAtlasItemID);
            // Unlike the other delete paths, which need exactly 1, any non-negative result counts
            // as success here.
            if (lngRes < 0)
                return;
            string strDeletedID = ((clsKnowledgeAtlasItemForCheckLab)this.trvAliasType.SelectedNode.Tag).strAtlasItemID;
            // The list still shows the selected item's pictures, so their files can be deleted by
            // matching the item ID column before the node goes away.
            m_mthDeleteAllPicturesInItem(strDeletedID);
            trvAliasType.SelectedNode.Remove();
        }
        private void ctmTrvAlias_Popup(object sender, System.EventArgs e)
        {
            // With no node selected, SelectedNode is null and the catch leaves every menu entry in
            // its last state.
            try
            {
                // Text is checked before Tag, so the root, whose Tag is null, is handled without a
                // GetType call. The root and category nodes get the same settings, and item nodes
                // get the opposite ones.
                if (trvAliasType.SelectedNode.Text == strDIR)
                {
                    mniModifyItem.Enabled = false;
                    mniDeleteItem.Enabled = false;
                    mniAddItem.Enabled = true;
                    mniAddType.Enabled = true;
                    mniModifyType.Enabled = true;
                    mniDeleteType.Enabled = true;
                }
                else if (trvAliasType.SelectedNode.Tag.GetType().Name == "clsKnowledgeAtlasTypeForCheckLab")
                {

                    mniModifyItem.Enabled = false;
                    mniDeleteItem.Enabled = false;
                    mniAddItem.Enabled = true;
                    mniAddType.Enabled = true;
                    mniModifyType.Enabled = true;
                    mniDeleteType.Enabled = true;
                }
                else if (trvAliasType.SelectedNode.Tag.GetType().Name == "clsKnowledgeAtlasItemForCheckLab")
                {

                    mniAddItem.Enabled = false;
                    mniAddType.Enabled = false;
                    mniModifyType.Enabled = false;
                    mniDeleteType.Enabled = false;
                    mniModifyItem.Enabled = true;
                    mniDeleteItem.Enabled = true;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The list columns hold: 0 the picture name, 1 the stored file name, 2 the picture ID, 3
        /// the item ID and 4 the remark. Columns 1 to 4 have zero width and carry data for the
        /// other handlers.
        /// </summary>
        private void m_mthlsvAliasPicturesShow(string strItemID)
        {
            clsKnowledgeAtlasPictruesForCheckLab[] clsTemp = null;
            clsTemp = objDomain.clsGetAtlasPicturesArr(strItemID);
            // A null result leaves the list as it was; trvAliasType_AfterSelect has already
            // cleared it.
            if (clsTemp == null)
                return;

            lsvAliasPictures.Items.Clear();
            ListViewItem[] lsvTemps = new ListViewItem[clsTemp.Length];
            for (int i = 0; i < clsTemp.Length; i++)
            {
                lsvTemps[i] = new ListViewItem(clsTemp[i].strPictrueName);//别名列
                lsvTemps[i].SubItems.Add(clsTemp[i].strPicPath);//图象路径
                lsvTemps[i].SubItems.Add(clsTemp[i].strPictruesID);
                lsvTemps[i].SubItems.Add(strItemID);
                lsvTemps[i].SubItems.Add(clsTemp[i].strRemark);
            }
            lsvAliasPictures.Items.AddRange(lsvTemps);
        }

        private void lsvAliasPictures_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The handler also fires when a row is deselected. SelectedItems[0] then throws after
            // the editors are cleared, and the catch hides that.
            if (lsvAliasPictures.SelectedItems.Count > 0)
                m_cmdDelete.Enabled = true;
            try
            {
                clearUp();
                picCurrent.Image = null;
                string FileName = lsvAliasPictures.SelectedItems[0].SubItems[1].Text; //以前的图片路径
                // Stored pictures live in the strDIR folder under strGetFilePathHeader. Only the
                // file name is kept in column 1.
                FileInfo fi_old = new FileInfo(strGetFilePathHeader() + "检验图谱\\\\" + FileName);
                if (fi_old.Exists == false)
                {
                    MessageBox.Show("原来图象文件不存在\r\n或文件不在公共目录下!");
                    return;
                }
                FileStream fsTemp = new FileStream(strGetFilePathHeader() + "检验图谱\\\\" + FileName, FileMode.Open);
                Image imgTemp = Image.FromStream(fsTemp);
                // The image is copied into a new Bitmap so that the decoded image can be disposed
                // and the stream closed without blanking the preview.
                Bitmap objBmp = new Bitmap(imgTemp);
                imgTemp.Dispose();
                picCurrent.Image = objBmp;
                // picCurrent.Tag now holds the stored file name, which m_mthModifyPic compares
                // against the row to detect a newly browsed file.
                picCurrent.Tag = FileName;
                fsTemp.Close();

                txtPictrueName.Text = lsvAliasPictures.SelectedItems[0].Text;
                txtRemark.Text = lsvAliasPictures.SelectedItems[0].SubItems[4].Text;
            }
            catch (Exception er)
            {
                string t = er.Message;
            }
        }
        private void lsvAliasPictures_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // With no row selected, SelectedItems[0] throws instead of returning null, and
                    // the catch ends the handler.
                    if (lsvAliasPictures.SelectedItems[0] == null)
                        return;
                    DialogResult dlgTemp = MessageBox.Show("请确定是否要删除该图片。",
                        "ixlavex", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dlgTemp == DialogResult.Cancel)
                        return;

                    string str_theID = "";

                    // Column 2 holds the picture ID that m_mthDeleteItem sends to objDomain.
                    str_theID = lsvAliasPictures.SelectedItems[0].SubItems[2].Text;

                    if (str_theID != "")
                    {
                        m_mthDeleteItem(str_theID);
                    }
                }
            }
            catch
            {
            }
        }
        private void cmdAddPic_Click(object sender, System.EventArgs e)
        {
            try
            {
                // picCurrent.Tag must hold a file name set by cmdSelect_Click; an image shown from
                // an existing row would fail the check against column 1 below.
                if (this.picCurrent.Image == null || this.txtPictrueName.Text.Trim() == ""
                    || this.txtPictrueName.Text.Trim().ToString().Length == 0)
                {
                    MessageBox.Show("请输入图片的名称，并且选择图片。");
                    return;
                }
                string strPicPath = this.picCurrent.Tag.ToString();
                // Rejects the new picture if its name or file name is already used by a row of the
                // current item.
                if (m_bolExist(this.txtPictrueName.Text.ToString().Trim()) ||
                    m_bolFileExist(strPicPath))
                {
                    MessageBox.Show("不能使用相同的图片名称，\r\n 或其它名称正在使用该图片！");
                    return;
                }
                string strDestName = strPicPath;
                int intNo = 1;
                // Picks a free name in the shared folder. Example: if a.jpg exists, the loop tries
                // a_1.jpg, then a_2.jpg, and so on. Each try starts again from the original name,
                // so the numbers do not pile up into a_1_2.jpg.
                while (File.Exists(strGetFilePathHeader() + "检验图谱\\\\" + strDestName))
                    strDestName = Path.GetFileNameWithoutExtension(strPicPath) + "_" + (intNo++) + Path.GetExtension(strPicPath);
                // m_blnCopyFile reads the target name from picCurrent.Tag, so the free name has to
                // be stored there before the copy.
                this.picCurrent.Tag = strDestName;
                long Result = m_blnCopyFile();

                if (Result == 1)
                {
                    clsKnowledgeAtlasPictruesForCheckLab objNew = new clsKnowledgeAtlasPictruesForCheckLab();
                    objNew.strAtlasItemID = ((clsKnowledgeAtlasItemForCheckLab)this.trvAliasType.SelectedNode.Tag).strAtlasItemID;
                    objNew.strPicPath = this.picCurrent.Tag.ToString();
                    objNew.strBeginDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    objNew.strPictrueName = this.txtPictrueName.Text.ToString().Trim();
                    objNew.strRemark = this.txtRemark.Text.ToString().Trim();
                    objNew.strOperatorID = "";
                    string strPicID = "";
                    // The picture ID comes back through strPicID. A list row is added only when
                    // the insert returns 1.
                    long lngRes = objDomain.m_lngAddPicture(objNew, ref strPicID);
                    if (lngRes != 1) return;
                    objNew.strPictruesID = strPicID;
                    ListViewItem list_Item = new ListViewItem(objNew.strPictrueName);
                    list_Item.SubItems.Add(objNew.strPicPath);
                    list_Item.SubItems.Add(objNew.strPictruesID);
                    list_Item.SubItems.Add(objNew.strAtlasItemID);
                    list_Item.SubItems.Add(objNew.strRemark);
                    lsvAliasPictures.Items.Add(list_Item);
                    clearUp();
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison against column 0 of the current item's rows only.
        /// </summary>
        private bool m_bolExist(string strTemp)
        {
            for (int i = 0; i < lsvAliasPictures.Items.Count; i++)
            {
                if (lsvAliasPictures.Items[i].Text == strTemp)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same check against column 1, the stored file name. The early return gives the same
        /// answer the loop would give on an empty list.
        /// </summary>
        private bool m_bolFileExist(string strTemp)
        {
            if (lsvAliasPictures.Items.Count == 0) return false;
            else
            {
                for (int i = 0; i < lsvAliasPictures.Items.Count; i++)
                {
                    if (lsvAliasPictures.Items[i].SubItems[1].Text == strTemp)
                        return true;
                }
                return false;
            }
        }

        private void m_mthDeleteItem(string strItem)
        {
            if (strItem.ToString().Length == 0)
                return;
            long lngRes = objDomain.m_lngDeletePicture(strItem);
            if (lngRes != 1)
                return;
            // The file name is read before the row is removed, because it can no longer be read
            // from the row afterwards. The file is deleted only after the database delete
            // succeeds.
            string FileName = lsvAliasPictures.SelectedItems[0].SubItems[1].Text; //以前的图片路径

            lsvAliasPictures.SelectedItems[0].Remove();
            m_mthDelPicFile(FileName);
        }

        private void cmdSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter =
                    "图象文件(*.jpg)|*.jpg|图象文件(*.img)|*.img|图标文件(*.ico)|*.ico|所有文件(*.*)|*.*";
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.Cancel)
                    return;
                string TheFileName = ofd.FileName;
                // Kept for m_blnCopyFile, which copies from this file when a picture is added or
                // changed.
                objFileInfo = new FileInfo(TheFileName);
                string[] Names = TheFileName.Split('\\');
                if (Names == null || Names.Length == 0) return;
                // Keeps the last segment after a backslash, which is the bare file name. This
                // later becomes the stored name.
                TheFileName = Names[Names.Length - 1];
                if (TheFileName == "" || TheFileName == null)
                    return;

                FileStream fsTemp = new FileStream(objFileInfo.FullName, FileMode.Open);
                Image imgTemp = Image.FromStream(fsTemp);
                Bitmap objBmp = new Bitmap(imgTemp);
                imgTemp.Dispose();
                this.picCurrent.Image = objBmp;
                this.picCurrent.Tag = TheFileName;
                fsTemp.Close();
            }
            catch
            {
                // Shown for any failure, including a file that Image.FromStream cannot decode.
                MessageBox.Show("不是有效的图象文件");
            }
        }
        private string strGetFilePathHeader()
        {
            // Drops the last three path segments and joins the rest with a two-character "\\"
            // separator. Example: C:\a\b\bin\Debug\x.exe has 6 segments, so the first 3 are kept,
            // giving C:\\a\\b\\. A path with three segments or fewer yields an empty string.
            string[] FilePathHeader = System.Windows.Forms.Application.ExecutablePath.Split('\\');
            string Paths = "";
            if (FilePathHeader != null)
            {
                for (int i = 0; i < FilePathHeader.Length - 3; i++)
                    Paths += FilePathHeader[i] + "\\\\";
            }
            return Paths;
        }
        private void clearUp_All()
        {
            // Differs from clearUp only in also clearing the category note label, which is needed
            // when the tree selection changes.
            this.lblItemRemark.Text = "";
            this.txtPictrueName.Text = "";
            this.txtRemark.Text = "";
            this.picCurrent.Image = null;
        }
        private void clearUp()
        {
            this.txtPictrueName.Text = "";
            this.txtRemark.Text = "";
            this.picCurrent.Image = null;
        }
        public void Save()
        {
            // Saves edits to the selected picture row through m_mthModifyPic.
            m_mthModifyPic();
        }
        public void Delete()
        {
            // Unlike lsvAliasPictures_KeyDown, this path checks for a selection before indexing.
            // m_cmdDelete_Click calls it.
            if (lsvAliasPictures.SelectedItems.Count == 0)
                return;
            DialogResult dlgTemp = MessageBox.Show("请确定是否要删除该图片。",
                "ixlavex", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dlgTemp == DialogResult.Cancel)
                return;

            string str_theID = "";

            str_theID = lsvAliasPictures.SelectedItems[0].SubItems[2].Text;

            if (str_theID != "")
            {
                m_mthDeleteItem(str_theID);
            }
        }
        public void Display()
        {
        }
        public void Display(string str1, string str2)
        {
        }
        public void Print()
        {
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void m_mthModifyPic()
        {
            // picCurrent.Tag holds either the selected row's file name or one just browsed, so a
            // difference from column 1 means the file is being replaced.
            if (this.lsvAliasPictures.SelectedItems.Count == 0)
                return;
            string strTemp = this.picCurrent.Tag.ToString();
            // Refuses only when both the file name and the picture name are empty.
            if ((strTemp.ToString().Length == 0 || strTemp == null) &&
                this.txtPictrueName.Text == "")
            {
                MessageBox.Show("请输入图片的名称，并且选择图片。");
                return;
            }
            string FileName = this.lsvAliasPictures.SelectedItems[0].SubItems[1].Text; //以前的图片路径

            clsKnowledgeAtlasPictruesForCheckLab objNew = new clsKnowledgeAtlasPictruesForCheckLab();
            objNew.strAtlasItemID = ((clsKnowledgeAtlasItemForCheckLab)this.trvAliasType.SelectedNode.Tag).strAtlasItemID;
            objNew.strPicPath = this.picCurrent.Tag.ToString();
            objNew.strBeginDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objNew.strPictrueName = this.txtPictrueName.Text.ToString();
            objNew.strRemark = this.txtRemark.Text.ToString();
            objNew.strOperatorID = "";
            // Updates by the picture ID in column 2. The list row changes only when the update
            // returns 1.
            long lngRes = objDomain.m_lngModifyPicture(objNew, this.lsvAliasPictures.SelectedItems[0].SubItems[2].Text);
            if (lngRes != 1)
                return;
            this.lsvAliasPictures.SelectedItems[0].Text = this.txtPictrueName.Text;
            this.lsvAliasPictures.SelectedItems[0].SubItems[4].Text = this.txtRemark.Text;
            this.lsvAliasPictures.SelectedItems[0].SubItems[1].Text = this.picCurrent.Tag.ToString();
            if (strTemp != FileName)
            {
                // If no file exists at the header path joined with the new name, the old file is
                // deleted and the browsed file is copied in under picCurrent.Tag.
                FileInfo fiNew = new FileInfo(strGetFilePathHeader() + objNew.strPicPath);
                if (fiNew.Exists == false)
                {
                    m_mthDelPicFile(FileName);
                    m_blnCopyFile();
                }
            }
        }

        private long m_blnCopyFile()
        {
            try
            {
                string strDir = "";
                string[] Names = this.strCurrentPath.ToString().Split('\\');
                // Every pass assigns the same folder, so strDir is that folder when strCurrentPath
                // has at least two segments and stays empty otherwise. Example: an item path like
                // strDIR\category\item has 3 segments, giving the shared strDIR folder; an empty
                // strDir makes the DirectoryInfo constructor throw, and the method returns -1.
                for (int i = 1; i < Names.Length; i++)
                {
                    strDir = strGetFilePathHeader() + "检验图谱\\\\";
                }
                DirectoryInfo objTemp;
                objTemp = new DirectoryInfo(strDir);
                // Creates the shared folder on first use so that File.Copy has a target.
                if (objTemp.Exists == false)
                    objTemp.Create();
                // Copies the file chosen in cmdSelect_Click under the file name in picCurrent.Tag
                // and overwrites any file of that name in the folder. Returns 1 on success and -1 on any exception, including when
                // nothing has been browsed yet and objFileInfo is still null.
                File.Copy(objFileInfo.FullName, objTemp.FullName + @"\" + this.picCurrent.Tag.ToString(), true);
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the folder the same way as m_blnCopyFile. FileInfo.Delete does nothing when the
        /// file is missing, so a file that is already gone does not raise an error.
        /// </summary>
        private void m_mthDelPicFile(string strFileName)
        {
            string strDir = "";
            string[] Names = this.strCurrentPath.ToString().Split('\\');
            for (int i = 1; i < Names.Length; i++)
            {
                strDir = strGetFilePathHeader() + "检验图谱\\\\";
            }
            FileInfo objTemp = new FileInfo(strDir + strFileName);
            objTemp.Delete();
        }

        /// <summary>
        /// Deletes only the files of matching rows; the rows and the database records are left for
        /// the caller.
        /// </summary>
        private void m_mthDeleteAllPicturesInItem(string strItemID)
        {
            if (strItemID == "" || strItemID == null)
                return;
            for (int i = 0; i < this.lsvAliasPictures.Items.Count; i++)
            {
                // Column 3 holds the item ID that each row was listed under.
                if (this.lsvAliasPictures.Items[i].SubItems[3].Text == strItemID)
                {
                    string strPicPath = this.lsvAliasPictures.Items[i].SubItems[1].Text;
                    if (strPicPath.ToString().Length != 0)
                        m_mthDelPicFile(strPicPath);
                }
            }
        }

        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {
            Delete();
            // Disabled again after any attempt, including a cancelled one, until
            // lsvAliasPictures_SelectedIndexChanged sees a selected row.
            m_cmdDelete.Enabled = false;
        }
    }
}
