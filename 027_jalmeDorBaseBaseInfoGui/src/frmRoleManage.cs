/*
 * Manages roles per department in a Windows Forms screen. On load it reads the hjalriria table for
 * the global hjalriria ID, then fillDepartTree fetches every department table, makes one top-level
 * node per hjalriria row and grows each department subtree from parentId links. Selecting a node
 * stores its NodeInfo and, when that names a department, asks the role service for the
 * department's roles and fills the list, tagging each item with its clsRole_VO. Add, modify and
 * delete go through frmRoleInfo or the modify service and then patch the list in place instead of
 * reloading it. The LoginInfo setter, run from the constructor, builds the employee that is passed
 * to the edit form.
 */
#region  系统引入命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

#endregion

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Role management screen. The left tree lists each hjalriria with its department tree, and the
    /// right list shows the roles of the selected department.
    /// </summary>
    public class frmRoleManage : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo, iLoginInfo
    {
        /// <summary>
        /// Each item's Tag holds the clsRole_VO it was built from; the modify and delete handlers
        /// read it back from there.
        /// </summary>
        private System.Windows.Forms.ListView m_lvwRole;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each node's Tag holds a NodeInfo carrying a department ID and a hjalriria ID; the
        /// selection handler and the Add button depend on it.
        /// </summary>
        private jalmeDor.Base.Control.UCTreeViewEx m_tvwDept;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label m_lblCurrentDept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList m_imgRole;
        private jalmeDor.Base.Control.UCButtonEx m_cmdRefresh;
        private jalmeDor.Base.Control.UCButtonEx m_cmdAdd;
        private jalmeDor.Base.Control.UCButtonEx m_cmdModify;
        private jalmeDor.Base.Control.UCButtonEx m_cmdDelete;
        private jalmeDor.Base.Control.UCButtonEx m_cmdExit;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx2;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx3;
        private System.Windows.Forms.Splitter splitter1;
        private jalmeDor.Base.Control.UCPanelEx panel3;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// LoginInfo must be assigned after InitializeComponent so the form exists, and before any
        /// button can pass m_objCurrentUser on.
        /// </summary>
        public frmRoleManage()
        {
            this.InitializeComponent();
            // Assigning through the property runs its setter, which replaces the TestEmployee
            // default of m_objCurrentUser. The setter reads fields of the value, so a null global
            // login info makes it throw here.
            this.LoginInfo = clsGlobalValueTool.m_ObjGlobalLoginInfo;
        }

        /// <summary>
        /// The components container owns m_imgRole, because that ImageList was created with
        /// this.components, so disposing the container also releases the images.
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

        /// <summary>
        /// Layout: panel2 fills the form and holds the tree panel docked left, a splitter, and the
        /// role panel filling the rest. panel1 is docked at the bottom and holds the buttons. All
        /// event handlers of the form are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoleManage));
            this.m_lvwRole = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_imgRole = new System.Windows.Forms.ImageList(this.components);
            this.m_tvwDept = new jalmeDor.Base.Control.UCTreeViewEx();
            this.m_lblCurrentDept = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmdRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdModify = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdDelete = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdExit = new jalmeDor.Base.Control.UCButtonEx();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucPanelEx3 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucPanelEx4 = new jalmeDor.Base.Control.UCPanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel3 = new jalmeDor.Base.Control.UCPanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.ucPanelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ucPanelEx3.SuspendLayout();
            this.ucPanelEx4.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lvwRole
            // 
            this.m_lvwRole.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lvwRole.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lvwRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvwRole.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lvwRole.FullRowSelect = true;
            this.m_lvwRole.GridLines = true;
            this.m_lvwRole.HideSelection = false;
            this.m_lvwRole.Location = new System.Drawing.Point(1, 51);
            this.m_lvwRole.MultiSelect = false;
            this.m_lvwRole.Name = "m_lvwRole";
            this.m_lvwRole.Size = new System.Drawing.Size(465, 416);
            this.m_lvwRole.SmallImageList = this.m_imgRole;
            this.m_lvwRole.TabIndex = 1;
            this.m_lvwRole.UseCompatibleStateImageBehavior = false;
            this.m_lvwRole.View = System.Windows.Forms.View.Details;
            this.m_lvwRole.SizeChanged += new System.EventHandler(this.m_lvwRole_SizeChanged);
            this.m_lvwRole.DoubleClick += new System.EventHandler(this.m_lvwRole_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "描述";
            this.columnHeader2.Width = 300;
            // 
            // m_imgRole
            // 
            this.m_imgRole.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgRole.ImageStream")));
            this.m_imgRole.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgRole.Images.SetKeyName(0, "医生图标.png");
            this.m_imgRole.Images.SetKeyName(1, "");
            this.m_imgRole.Images.SetKeyName(2, "");
            // 
            // m_tvwDept
            // 
            this.m_tvwDept.BackColor = System.Drawing.Color.White;
            this.m_tvwDept.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvwDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvwDept.DrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.m_tvwDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tvwDept.FullRowSelect = true;
            this.m_tvwDept.HideSelection = false;
            this.m_tvwDept.HotTracking = true;
            this.m_tvwDept.ImageIndex = 0;
            this.m_tvwDept.ItemHeight = 25;
            this.m_tvwDept.Location = new System.Drawing.Point(1, 51);
            this.m_tvwDept.Name = "m_tvwDept";
            this.m_tvwDept.SelectedImageIndex = 0;
            this.m_tvwDept.Size = new System.Drawing.Size(317, 416);
            this.m_tvwDept.TabIndex = 6;
            this.m_tvwDept.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvwDept_AfterSelect);
            // 
            // m_lblCurrentDept
            // 
            this.m_lblCurrentDept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblCurrentDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCurrentDept.Location = new System.Drawing.Point(21, 15);
            this.m_lblCurrentDept.Name = "m_lblCurrentDept";
            this.m_lblCurrentDept.Size = new System.Drawing.Size(334, 25);
            this.m_lblCurrentDept.TabIndex = 7;
            this.m_lblCurrentDept.Text = "角色";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(17, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(270, 29);
            this.label1.TabIndex = 8;
            this.label1.Text = "位置";
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdRefresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ImageButton;
            this.m_cmdRefresh.ConerRadius = 5;
            this.m_cmdRefresh.FlatAppearance.BorderSize = 0;
            this.m_cmdRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cmdRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRefresh.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
            this.m_cmdRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdRefresh.ImageNameDefalut = "刷新";
            this.m_cmdRefresh.ImageNameMouseMove = "刷新";
            this.m_cmdRefresh.IsRadius = true;
            this.m_cmdRefresh.IsShowRect = false;
            this.m_cmdRefresh.Location = new System.Drawing.Point(223, 8);
            this.m_cmdRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdRefresh.RectWidth = 1;
            this.m_cmdRefresh.Size = new System.Drawing.Size(89, 34);
            this.m_cmdRefresh.TabIndex = 11;
            this.m_cmdRefresh.Text = "刷新(&R)";
            this.m_cmdRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdRefresh.UseVisualStyleBackColor = false;
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.m_cmdAdd.ConerRadius = 5;
            this.m_cmdAdd.FlatAppearance.BorderSize = 0;
            this.m_cmdAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.White;
            this.m_cmdAdd.ImageNameDefalut = "";
            this.m_cmdAdd.ImageNameMouseMove = "";
            this.m_cmdAdd.IsRadius = true;
            this.m_cmdAdd.IsShowRect = true;
            this.m_cmdAdd.Location = new System.Drawing.Point(426, 15);
            this.m_cmdAdd.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.m_cmdAdd.RectWidth = 1;
            this.m_cmdAdd.Size = new System.Drawing.Size(85, 34);
            this.m_cmdAdd.TabIndex = 12;
            this.m_cmdAdd.Text = "添加(&A)";
            this.m_cmdAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdAdd.UseVisualStyleBackColor = false;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdModify.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.m_cmdModify.ConerRadius = 5;
            this.m_cmdModify.FlatAppearance.BorderSize = 0;
            this.m_cmdModify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdModify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdModify.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdModify.ImageNameDefalut = "";
            this.m_cmdModify.ImageNameMouseMove = "";
            this.m_cmdModify.IsRadius = true;
            this.m_cmdModify.IsShowRect = true;
            this.m_cmdModify.Location = new System.Drawing.Point(517, 15);
            this.m_cmdModify.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdModify.RectWidth = 1;
            this.m_cmdModify.Size = new System.Drawing.Size(85, 34);
            this.m_cmdModify.TabIndex = 12;
            this.m_cmdModify.Text = "修改(&M)";
            this.m_cmdModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdModify.UseVisualStyleBackColor = false;
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdDelete.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.m_cmdDelete.ConerRadius = 5;
            this.m_cmdDelete.FlatAppearance.BorderSize = 0;
            this.m_cmdDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDelete.ImageNameDefalut = "";
            this.m_cmdDelete.ImageNameMouseMove = "";
            this.m_cmdDelete.IsRadius = true;
            this.m_cmdDelete.IsShowRect = true;
            this.m_cmdDelete.Location = new System.Drawing.Point(607, 15);
            this.m_cmdDelete.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.RectWidth = 1;
            this.m_cmdDelete.Size = new System.Drawing.Size(85, 34);
            this.m_cmdDelete.TabIndex = 12;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdDelete.UseVisualStyleBackColor = false;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdExit.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.m_cmdExit.ConerRadius = 5;
            this.m_cmdExit.FlatAppearance.BorderSize = 0;
            this.m_cmdExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.ImageNameDefalut = "";
            this.m_cmdExit.ImageNameMouseMove = "";
            this.m_cmdExit.IsRadius = true;
            this.m_cmdExit.IsShowRect = true;
            this.m_cmdExit.Location = new System.Drawing.Point(696, 15);
            this.m_cmdExit.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.RectWidth = 1;
            this.m_cmdExit.Size = new System.Drawing.Size(85, 34);
            this.m_cmdExit.TabIndex = 12;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.ucPanelEx1.Controls.Add(this.m_cmdExit);
            this.ucPanelEx1.Controls.Add(this.m_cmdAdd);
            this.ucPanelEx1.Controls.Add(this.m_cmdDelete);
            this.ucPanelEx1.Controls.Add(this.m_cmdModify);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 11);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(790, 55);
            this.ucPanelEx1.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 501);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panel1.Size = new System.Drawing.Size(790, 71);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucPanelEx3);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.ucPanelEx2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(790, 468);
            this.panel2.TabIndex = 15;
            // 
            // ucPanelEx3
            // 
            this.ucPanelEx3.BackColor = System.Drawing.Color.White;
            this.ucPanelEx3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx3.Controls.Add(this.m_lvwRole);
            this.ucPanelEx3.Controls.Add(this.ucPanelEx4);
            this.ucPanelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx3.Location = new System.Drawing.Point(323, 0);
            this.ucPanelEx3.Name = "ucPanelEx3";
            this.ucPanelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.ucPanelEx3.Size = new System.Drawing.Size(467, 468);
            this.ucPanelEx3.TabIndex = 2;
            // 
            // ucPanelEx4
            // 
            this.ucPanelEx4.BackColor = System.Drawing.Color.White;
            this.ucPanelEx4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx4.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.ucPanelEx4.Controls.Add(this.label2);
            this.ucPanelEx4.Controls.Add(this.m_lblCurrentDept);
            this.ucPanelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx4.Location = new System.Drawing.Point(1, 1);
            this.ucPanelEx4.Name = "ucPanelEx4";
            this.ucPanelEx4.Size = new System.Drawing.Size(465, 50);
            this.ucPanelEx4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(137)))), ((int)(((byte)(32)))));
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(7, 22);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(319, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 468);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.White;
            this.ucPanelEx2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.m_tvwDept);
            this.ucPanelEx2.Controls.Add(this.panel3);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucPanelEx2.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.ucPanelEx2.Size = new System.Drawing.Size(319, 468);
            this.ucPanelEx2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.m_cmdRefresh);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(317, 50);
            this.panel3.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(137)))), ((int)(((byte)(32)))));
            this.label3.Location = new System.Drawing.Point(5, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 21);
            this.label3.TabIndex = 9;
            // 
            // frmRoleManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmRoleManage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "角色管理";
            this.Load += new System.EventHandler(this.frmRoleManage_Load);
            this.ucPanelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ucPanelEx3.ResumeLayout(false);
            this.ucPanelEx4.ResumeLayout(false);
            this.ucPanelEx2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 信息显示函数
        /// </summary>
        /// <param name="strMsg">显示的消息</param>
        private void ToMessage(string strMsg)
        {
            // A null owner means the box is not parented to this form.
            MessageBox.Show(null, strMsg, "权限管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private clsDept m_objCurrentDept = null;
        /// <summary>
        /// NodeInfo of the last selected tree node, or null before any selection or after the
        /// selection clears. m_cmdAdd_Click refuses to run while it is null.
        /// </summary>
        private NodeInfo m_NodeInfo = null;
        //角色 图标
        private const int c_intRoleImage = 0;

        /// <summary>
        /// Starts as the global hjalriria ID on load, then follows the selected department node.
        /// </summary>
        private string m_strCurrentHjalririaID = "";

        /// <summary>
        /// Placeholder until the LoginInfo setter replaces it. It is passed to frmRoleInfo as the
        /// acting user.
        /// </summary>
        private jalmeDor.Base.ValueObject.clsEmployee m_objCurrentUser = jalmeDor.Base.ValueObject.clsEmployee.TestEmployee;

        /// <summary>
        /// Rows with hjalririaid_chr and hjalriria_name_chr columns. It stays null if the Load
        /// service call throws, and then the tree gets no top-level nodes.
        /// </summary>
        private DataTable dtHjalriria = null;

        /// <summary>
        /// createTreeFirst appends hjalriria nodes, so both controls are cleared first. Without
        /// this, a refresh would duplicate every hjalriria.
        /// </summary>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        { 
            m_lvwRole.Items.Clear();
            m_tvwDept.Nodes.Clear();
            this.fillDepartTree();
        }

        /// <summary>
        /// Builds the tree for the global hjalriria from a clsDept array through clsTreeStruct and
        /// replaces every node. A non-positive result shows a message, and exceptions are only
        /// logged.
        /// </summary>
        private void oldRefresh()
        {
            try
            {
                long lngRes = 0;
                Inf_clsDeptManageSvc objService = null;
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                ValueObject.clsDept[] objDeptInfo;
                lngRes = objService.m_lngGetAllDept_Role(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDeptInfo);
                objService = null;
                if (lngRes > 0)
                {
                    TreeNode[] aryRootNode;
                    // The array cast relies on array covariance. If the element type does not
                    // implement iTreeStruct it throws InvalidCastException, and the catch below
                    // logs it.
                    clsTreeStruct objTreeTool = new clsTreeStruct((iTreeStruct[])objDeptInfo);
                    aryRootNode = objTreeTool.m_mthGetRootNode();
                    m_tvwDept.Nodes.Clear();
                    m_tvwDept.Nodes.AddRange(aryRootNode);
                }
                else
                {
                    ToMessage("加载部门列表失败!");
                }
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);

            }
            finally { }
        }

        /// <summary>
        /// Like oldRefresh, but for the given hjalriria. The result goes under tr instead of the
        /// tree root, and tr's children are replaced only when at least one root node comes back,
        /// so an empty result keeps the old children.
        /// </summary>
        public void m_mthAddTreeNode(string p_strHjalririaID,TreeNode tr)
        {
            try
            {
                long lngRes = 0;
                Inf_clsDeptManageSvc objService = null;
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                clsDept[] objDeptInfo;
                lngRes = objService.m_lngGetAllDept_Role(p_strHjalririaID, out objDeptInfo);
                objService = null;
                if (lngRes > 0)
                {
                    TreeNode[] aryRootNode;
                    clsTreeStruct objTreeTool = new clsTreeStruct((iTreeStruct[])objDeptInfo);
                    aryRootNode = objTreeTool.m_mthGetRootNode();
                    if (aryRootNode != null && aryRootNode.Length > 0)
                    {
                        // Clearing first keeps a repeated call from doubling the children of tr.
                        tr.Nodes.Clear();
                        tr.Nodes.AddRange(aryRootNode);
                    }
                }
                else
                {
                    ToMessage("加载部门列表失败!");
                }
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);

            }
            finally { }   
        }

        private void m_tvwDept_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // When nothing is selected, the list and m_NodeInfo are reset together, so Add cannot
            // act on a stale node.
            if (m_tvwDept.SelectedNode == null)
            {
                m_lvwRole.Items.Clear();
                m_NodeInfo = null;
                return;
            }
            // as yields null when Tag holds something other than a NodeInfo. m_NodeInfo then
            // becomes null as well, and Add is blocked.
            NodeInfo nodeInfo = m_tvwDept.SelectedNode.Tag as NodeInfo;
            m_NodeInfo = nodeInfo;
            // A hjalriria node without a root department keeps an empty strTreeNodeID, so no roles
            // are loaded. The list keeps its earlier items, yet m_NodeInfo still points at that
            // node.
            if (nodeInfo != null && !string.IsNullOrEmpty(nodeInfo.strTreeNodeID) && !string.IsNullOrEmpty(nodeInfo.strHjalririaID))
            {
                // m_strCurrentHjalririaID follows the last selected department. The modify and
                // delete calls send it to the services.
                this.m_strCurrentHjalririaID = nodeInfo.strHjalririaID;
                this.m_mthShowDept(nodeInfo,m_tvwDept.SelectedNode.Text);
            }
        }

        /// <summary>
        /// On success the list is cleared and refilled. A null role array leaves it empty. A
        /// non-positive result keeps the old items and shows a message. An exception is only logged
        /// and the list is left as it was.
        /// </summary>
        private void m_mthShowDept(jalmeDor.Base.ValueObject.clsDept objDept)
        {
            m_lblCurrentDept.Text = "角色  (位置:" + objDept.m_strDeptName + ")";

            try
            {
                long lngRes = 0;
                Inf_clsRoleManageSvc objService = null;
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
                jalmeDor.Base.ValueObject.clsRole_VO[] objRoleList;
                // This overload queries with the global hjalriria ID, not the hjalriria of the
                // department passed in.
                lngRes = objService.m_lngGetRoleByDeptID(objDept.m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objRoleList);
                objService = null;
                if (lngRes > 0)
                {
                    m_lvwRole.Items.Clear();
                    if (objRoleList == null)
                        return;
                    // BeginUpdate comes after the null check, so the early return never leaves an
                    // unmatched BeginUpdate without its EndUpdate.
                    m_lvwRole.BeginUpdate();

                    for (int i = 0; i < objRoleList.Length; i++)
                    {
                        ListViewItem item = m_lvwRole.Items.Add(objRoleList[i].m_strRoleName);
                        item.SubItems.Add(objRoleList[i].m_strRoleDesc);
                        item.ImageIndex = c_intRoleImage;
                        item.Tag = objRoleList[i];
                    }

                    m_lvwRole.EndUpdate();
                }
                else
                {
                    this.ToMessage("获取角色列表失败!");
                }
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsRoleManageSvc)操作异常，" + objEx.Message);

            }
            finally { }
        }

        /// <summary>
        /// Used by the tree selection handler. The label uses the node's display text, and the
        /// query uses the node's own department and hjalriria IDs.
        /// </summary>
        private void m_mthShowDept(NodeInfo p_NodeInfo,string DeptName)
        {
            m_lblCurrentDept.Text = "角色  (位置:" + DeptName + ")";

            try
            {
                long lngRes = 0;
                Inf_clsRoleManageSvc objService = null;
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
                jalmeDor.Base.ValueObject.clsRole_VO[] objRoleList;
                // strTreeNodeID is the DEPTID_CHR value that createChildTree stored in the node.
                lngRes = objService.m_lngGetRoleByDeptID(p_NodeInfo.strTreeNodeID, p_NodeInfo.strHjalririaID, out objRoleList);
                objService = null;
                if (lngRes > 0)
                {
                    m_lvwRole.Items.Clear();
                    if (objRoleList == null)
                        return;
                    m_lvwRole.BeginUpdate();

                    for (int i = 0; i < objRoleList.Length; i++)
                    {
                        ListViewItem item = m_lvwRole.Items.Add(objRoleList[i].m_strRoleName);
                        item.SubItems.Add(objRoleList[i].m_strRoleDesc);
                        item.ImageIndex = c_intRoleImage;
                        item.Tag = objRoleList[i];
                    }

                    m_lvwRole.EndUpdate();
                }
                else
                {
                    this.ToMessage("获取角色列表失败!");
                }
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsRoleManageSvc)操作异常，" + objEx.Message);

            }
            finally { }
        }

        private void frmRoleManage_Load(object sender, EventArgs e)
        {
            // The hjalriria table must be loaded before fillDepartTree, because createTreeFirst
            // builds the top level from dtHjalriria.
            m_strCurrentHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataTable dt = null;
            Inf_clsHjalririaManageSvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                // The returned code is not checked. Only an exception leaves dt null.
                objService.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                dtHjalriria = dt;
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsHjalririaManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Setting the local to null only drops the reference, and no proxy method is
                // called.
                if (objService != null)
                {
                    objService = null;
                }
            }
            this.fillDepartTree();

        }

        /// <summary>
        /// Adds one top-level node per hjalriria row, in row order; two rows give two nodes. Each
        /// node starts with an empty strTreeNodeID until createChildTree puts the root department's
        /// ID there.
        /// </summary>
        private void createTreeFirst()
        {
            if (dtHjalriria != null && dtHjalriria.Rows.Count > 0)
            {
                string strHjalririaid = "";
                string strName = "";
                DataRow dr = null;
                NodeInfo nodeInfo = null;
                for (int i = 0; i < dtHjalriria.Rows.Count; i++)
                {
                    dr = dtHjalriria.Rows[i];
                    strHjalririaid = dr["hjalririaid_chr"].ToString();
                    strName = dr["hjalriria_name_chr"].ToString();
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = "";
                    nodeInfo.strHjalririaID = strHjalririaid;
                    TreeNode tNode = new TreeNode(strName);
                    tNode.Tag = nodeInfo;
                    m_tvwDept.Nodes.Add(tNode);
                }
            }
        }
        /// <summary>
        /// Returns null if the proxy throws. fillDepartTree expects one table per hjalriria, each
        /// with hjalririaid_chr, DEPTID_CHR, DEPTNAME_VCHR, parentId and shortNo_chr columns.
        /// </summary>
        private DataSet fillDataTable()
        {
            DataSet ds = null;
            long lngRes = 0;
            Inf_clsDeptManageSvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                lngRes = objService.m_lngGetAllDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out ds);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return ds;
        }

        /// <summary>
        /// Public and additive: it appends hjalriria nodes without clearing, so a caller that
        /// already has a tree must clear it first, as the Refresh handler does.
        /// </summary>
        public void fillDepartTree()
        {
            DataSet ds = fillDataTable();
            // Hjalriria nodes must exist before the department tables are attached to them. Those
            // nodes come from dtHjalriria, which the Load handler fills. If that load failed, no
            // nodes are made and every department table is dropped.
            createTreeFirst();
            if (ds != null)
            {
                // Every table is compared against every hjalriria node. For example, with 2 tables
                // and 3 nodes, at most 6 comparisons are made, and fewer when a break ends an
                // inner loop early.
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    for (int i = 0; i < m_tvwDept.Nodes.Count; i++)
                    {
                        TreeNode tn = m_tvwDept.Nodes[i];
                        if (tn.Tag != null)
                        {
                            NodeInfo nodeInfo = tn.Tag as NodeInfo;
                            if (nodeInfo != null && ds.Tables[j] != null && ds.Tables[j].Rows.Count > 0)
                            {
                                // Each table is matched to a hjalriria node by the hjalriria ID in
                                // its first row only. A table with no rows is skipped, and both
                                // values are trimmed. The break stops at the first match,
                                // so a table fills at most one hjalriria node.
                                if (nodeInfo.strHjalririaID.ToString().Trim() == ds.Tables[j].Rows[0]["hjalririaid_chr"].ToString().Trim())
                                {
                                    createChildTree(ds.Tables[j], "", m_tvwDept.Nodes[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Only the first hjalriria node is expanded. The others stay collapsed.
            if (m_tvwDept.Nodes.Count > 0)
            {
                m_tvwDept.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// 根据数据表得到树结构
        /// </summary>
        private void createChildTree(DataTable dt, string pId, TreeNode pNode)
        {

            // Recursive builder. pId "" marks the starting call for a hjalriria node, and any
            // other pId lists that department's children.
            string nodeid = "";

            string nodetext = "";
            string nodevalue = "";
            string rootid = "";


            TreeNode sNode = null;
            DataView dv = new DataView(dt);
            NodeInfo nodeInfo = null;
            if (pId == "")
            {
                // The row with parentId '0' is the hjalriria's root department. Its ID and hjalriria
                // replace the hjalriria node's Tag, so selecting the hjalriria node shows the root
                // department's roles. Only the first such row is used.
                dv.RowFilter = "parentId='0'";
                if (dv.Count > 0)
                {
                    // When several rows have parentId '0', only the first row in view order
                    // becomes the root.
                    rootid = dv[0]["DEPTID_CHR"].ToString();
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = rootid;
                    nodeInfo.strHjalririaID = dv[0]["hjalririaid_chr"].ToString();
                    pNode.Tag = nodeInfo;
                    // The recursion passes the root ID, so the root's children hang directly under
                    // the hjalriria node and the root department gets no node of its own.
                    createChildTree(dt, rootid, pNode);
                }
            }
            else
            {

                // parentId is compared as a quoted string, so the column values must match the
                // DEPTID_CHR text exactly.
                dv.RowFilter = "parentId='" + pId + "'";
                // Children are listed in ascending shortNo_chr order, which sets the order of
                // sibling nodes.
                dv.Sort = "shortNo_chr";
                foreach (DataRowView dr in dv)
                {

                    nodeid = dr["DEPTID_CHR"].ToString();
                    nodetext = dr["DEPTNAME_VCHR"].ToString();
                    TreeNode tNode = new TreeNode(nodetext);
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = nodeid;
                    nodeInfo.strHjalririaID = dr["hjalririaid_chr"].ToString();
                    tNode.Tag = nodeInfo;
                    pNode.Nodes.Add(tNode);
                    // Depth-first: each child's whole subtree is built before its next sibling is
                    // added.
                    createChildTree(dt, nodeid, tNode);
                }
            }
        }


        /// <summary>
        /// A hjalriria node whose tables gave no root department passes an empty department ID
        /// here.
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            if (m_NodeInfo == null)
            {
                this.ToMessage("请先选择部门!");
                return;
            }
            frmRoleInfo frmInfo = new frmRoleInfo(m_NodeInfo.strTreeNodeID, null,m_objCurrentUser,m_NodeInfo.strHjalririaID);
            jalmeDor.Base.ValueObject.clsRole_VO objRoleInfo = frmInfo.m_objSetRoleInfo();
            // A null result from the edit form leaves the list untouched. A returned role is
            // appended at the end without re-sorting.
            if ((object)objRoleInfo != null)
            {
                ListViewItem item = new ListViewItem(objRoleInfo.m_strRoleName);
                item.SubItems.Add(objRoleInfo.m_strRoleDesc);
                item.ImageIndex = c_intRoleImage;
                item.Tag = objRoleInfo;
                m_lvwRole.Items.Add(item);
            }
        }

        /// <summary>
        /// 修改角色
        /// </summary>
        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            // Returns silently when no role is selected, which also covers the double-click path.
            if (!(m_lvwRole.SelectedItems.Count > 0))
                return;
            
            ListViewItem item = m_lvwRole.SelectedItems[0];
            jalmeDor.Base.ValueObject.clsRole_VO objRole = item.Tag as jalmeDor.Base.ValueObject.clsRole_VO;
            // The edit form gets the role's own department ID, but the hjalriria ID of the last
            // selected tree node. Tag is expected to hold a clsRole_VO set when the list was
            // filled.
            frmRoleInfo frmInfo = new frmRoleInfo(objRole.m_strDeptID, objRole,m_objCurrentUser,m_strCurrentHjalririaID);
            jalmeDor.Base.ValueObject.clsRole_VO objRoleInfo = frmInfo.m_objSetRoleInfo();
            
            // On a null result the item keeps its old text and Tag. Otherwise the row is updated
            // in place, and SubItems[1] is the description column.
            if ((object)objRoleInfo != null)
            {
                item.Text = objRoleInfo.m_strRoleName;
                item.SubItems[1].Text = objRoleInfo.m_strRoleDesc;
                item.Tag = objRoleInfo;
            }
        }

        /// <summary>
        /// Refuses the admin role, asks for confirmation, removes through the modify service, then
        /// re-selects a neighbour.
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (!(m_lvwRole.SelectedItems.Count > 0))
                return;
            ListViewItem item = m_lvwRole.SelectedItems[0];
            jalmeDor.Base.ValueObject.clsRole_VO objRole = item.Tag as jalmeDor.Base.ValueObject.clsRole_VO;
            // The index is captured before removal, because afterwards the item no longer holds
            // that position.
            int selectedIndex = m_lvwRole.SelectedIndices[0];
            if (objRole.IsAdminRole)
            {
                ToMessage("不能删除系统管理员角色!");
            }
            else
            {
                if (MessageBox.Show(this, "您确认要删除角色:" + objRole.m_strRoleName + "吗?",
                                    "删除角色", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Inf_clsRoleManageSvc_Modify objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRoleManageSvc_Modify>();
                    long lngRes = objService.m_lngRemoveRole(
                        objRole.m_strRoleID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, m_strCurrentHjalririaID);
                    objService = null;
                    // A non-positive result leaves the list unchanged and shows no message.
                    if (lngRes > 0)
                    {
                        m_lvwRole.Items.RemoveAt(item.Index);
                    }
                }
                // Re-selects the item before the removed one. Example: deleting index 3 of 5
                // selects index 2, and deleting index 0 selects the new first item. The same step
                // runs when the user answers No, moving the selection back by one.
                if (m_lvwRole.Items.Count > 0 )
                {
                    if( selectedIndex >0)
                    {
                        m_lvwRole.Items[selectedIndex-1].Selected = true;
                    }
                    else
                        m_lvwRole.Items[selectedIndex].Selected = true;
                }


            }

        }

        /// <summary>
        /// The modify handler ignores its arguments, so null sender and args are enough.
        /// </summary>
        private void m_lvwRole_DoubleClick(object sender, EventArgs e)
        {
            m_cmdModify_Click(null, null);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Backing field for LoginInfo. It is set once by the constructor.
        /// </summary>
        private clsLoginInfo m_objLoginInfo;
        #region iLoginInfo 成员

        public jalmeDor.Base.Global.Data.clsLoginInfo LoginInfo
        {
            get
            {
                return m_objLoginInfo;
            }
            set
            {
                m_objLoginInfo = value;
                // m_objCurrentUser is rebuilt on every set, copying the ID, name, number, group,
                // rank and administrator flag of the login info.
                this.m_objCurrentUser = new jalmeDor.Base.ValueObject.clsEmployee(this.m_objLoginInfo.m_strEmpID, this.m_objLoginInfo.m_strEmpName, this.m_objLoginInfo.m_strEmpNo, this.m_objLoginInfo.m_strGroupID, this.m_objLoginInfo.m_strTechnicalRank, this.m_objLoginInfo.blAdministrator);
            }
        }

        #endregion

        private void m_lvwRole_SizeChanged(object sender, EventArgs e)
        {
            if (m_lvwRole.Columns.Count > 1)
            {
                // Column 1 fills the remaining width: a 465-pixel list with a 200-pixel first
                // column gives 465 - 200 - 20 = 245. The check avoids indexing a missing column.
                m_lvwRole.Columns[1].Width = m_lvwRole.Width - m_lvwRole.Columns[0].Width - 20;
            }
        }
    }
}
