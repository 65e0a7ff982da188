/*
 * A docked form that lists drug categories and lets the user add, rename and delete them through
 * clsDcl_AnaDrug. Loading the form fills a ListView via m_mthInitCategory, and each item's Tag
 * holds its clsAnaCategory. Selecting an item copies its name into txtName, which both Add and
 * Edit read. Add and Delete reload the whole list, while Edit patches the selected item in place.
 * Service results above -1 count as success; Delete also treats -2 as a category that still
 * contains drugs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Control.Docking;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 药品类别管理界面
    /// </summary>
    public class frmAnaCategoryManager : DockContent
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Button m_btnEdit;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button m_btnAdd;
        private System.Windows.Forms.ListView lsvCateGory;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Created in the constructor; every category read and write goes through it.
        /// </summary>
        private clsDcl_AnaDrug m_objDomain = null;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmAnaCategoryManager()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_objDomain = new clsDcl_AnaDrug();
        }

        #region Methods

        private void frmAnaCategoryManager_Load(object sender, System.EventArgs e)
        {
            // Wired to Load in InitializeComponent, so the list is filled when the form first
            // appears.
            m_mthInitCategory();
        }

        /// <summary>
        /// 初始化药品类别
        /// </summary>
        private void m_mthInitCategory()
        {
            // Cleared first so that reloading after an add or delete does not duplicate items.
            this.lsvCateGory.Items.Clear();

            clsAnaCategory[] objCategoryArray = null;

            // The return code is ignored; a null or empty array simply leaves the list empty.
            m_objDomain.m_lngInitDrugCategoryService(out objCategoryArray);

            if (objCategoryArray != null && objCategoryArray.Length != 0)
            {
                int lngLen = objCategoryArray.Length;
                
                // Items are built into an array and added in one AddRange call.
                ListViewItem[] objItem = new ListViewItem[lngLen];

                for (int i = 0; i < lngLen; i++)
                {
                    objItem[i] = new ListViewItem(objCategoryArray[i].strCategoryName);
                    // Keeping the category object in Tag is what lets Edit and Delete recover its
                    // ID from the selected item.
                    objItem[i].Tag = objCategoryArray[i];
                }
                this.lsvCateGory.Items.AddRange(objItem);
            }
        }

        #endregion

        /// <summary>
        /// 增加药品类别
        /// </summary>
        private void m_btnAdd_Click(object sender, System.EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty; for example, "  " becomes ""
            // and the prompt is shown.
            string strName = txtName.Text.Trim();
            
            // The type passed to the service is always the empty string.
            string strType = "";
            if (strName == "")
            {
                clsMessageBox.Show("请输入药品类别。");
                txtName.Focus();
                return;
            }

            long lngRes = m_objDomain.m_lngAddDrugCategory(strName, strType);
            // Any result of 0 or above, such as 0 or 1, is success; any negative value is failure.
            if (lngRes > -1)
            {
                clsMessageBox.Show("新增成功。");
                m_mthInitCategory();
                this.txtName.Text = "";
            }
            else
            {
                clsMessageBox.Show("新增失败，请重试。");
                return;
            }
        }

        /// <summary>
        /// 修改药品类别
        /// </summary>
        private void m_btnEdit_Click(object sender, System.EventArgs e)
        {
            // MultiSelect is false, so at most one item is selected and index 0 is that item.
            if (this.lsvCateGory.SelectedItems.Count == 0 || this.lsvCateGory.SelectedItems[0].Tag == null)
            {
                clsMessageBox.Show("请选择要修改的药品类别。");
                return;
            }
            string strName = this.txtName.Text.Trim();

            // As in Add, the type sent is always empty and is also written back to the cached
            // object.
            string strType = "";

            if (strName == "")
            {
                clsMessageBox.Show("请输入药品类别。");
                this.txtName.Focus();
                return;
            }

            // The Tag was set to a clsAnaCategory by m_mthInitCategory.
            clsAnaCategory objCategory = this.lsvCateGory.SelectedItems[0].Tag as clsAnaCategory;
            string strID = objCategory.strCategoryID;
            long lngRes = m_objDomain.m_lngEditDrugCategory(strID, strName, strType);

            if (lngRes > -1)
            {
                // Updates the cached object and the item text instead of reloading the list, so
                // the current selection stays in place.
                objCategory.strCategoryName = strName;
                objCategory.strCategoryType = strType;
                this.lsvCateGory.SelectedItems[0].SubItems[0].Text = strName;
                this.lsvCateGory.SelectedItems[0].Tag = objCategory;
                this.txtName.Text = "";
                clsMessageBox.Show("修改成功。");
            }
            else
            {
                clsMessageBox.Show("修改失败，请重试。");
                return;
            }
        }

        /// <summary>
        /// 删除药品类别
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The same selection guard as Edit, with the same prompt text.
            if (this.lsvCateGory.SelectedItems.Count == 0 || this.lsvCateGory.SelectedItems[0].Tag == null)
            {
                clsMessageBox.Show("请选择要修改的药品类别。");
                return;
            }
            clsAnaCategory objCategory = this.lsvCateGory.SelectedItems[0].Tag as clsAnaCategory;
            string strID = objCategory.strCategoryID;
            // Deletes straight away, with no confirmation prompt.
            long lngRes = m_objDomain.m_lngDeleteDrugCategory(strID);

            if (lngRes > -1)
            {
                clsMessageBox.Show("删除成功。");
                m_mthInitCategory();
                this.txtName.Text = "";
            }
            else if (lngRes == -2)
            {
                clsMessageBox.Show("此分类下有未删除的药品，此分类不能删除！要删除此分类请先删除分类下的药品。");
            }
            else
            {
                clsMessageBox.Show("删除失败，请重试。");
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void m_btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 列表选择事件
        /// </summary>
        private void lsvCateGory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The event also fires when the selection is cleared; Count is 0 then, and the text
            // box keeps its contents.
            if (this.lsvCateGory.SelectedItems.Count == 0 || this.lsvCateGory.SelectedItems[0].Tag == null)
            {
                return;
            }
            clsAnaCategory objCategory = this.lsvCateGory.SelectedItems[0].Tag as clsAnaCategory;
            // Prefills the text box so Edit starts from the current name.
            txtName.Text = objCategory.strCategoryName;
        }

        #region 清理所有正在使用的资源。

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form's InitializeComponent, so the null check
            // is what keeps this from throwing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lsvCateGory = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnEdit = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lsvCateGory);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(269, 325);
            this.panel1.TabIndex = 0;
            // 
            // lsvCateGory
            // 
            this.lsvCateGory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvCateGory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvCateGory.FullRowSelect = true;
            this.lsvCateGory.HideSelection = false;
            this.lsvCateGory.Location = new System.Drawing.Point(0, 0);
            this.lsvCateGory.MultiSelect = false;
            this.lsvCateGory.Name = "lsvCateGory";
            this.lsvCateGory.Size = new System.Drawing.Size(269, 325);
            this.lsvCateGory.TabIndex = 0;
            this.lsvCateGory.UseCompatibleStateImageBehavior = false;
            this.lsvCateGory.View = System.Windows.Forms.View.Details;
            this.lsvCateGory.SelectedIndexChanged += new System.EventHandler(this.lsvCateGory_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "药品类别";
            this.columnHeader1.Width = 250;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.m_btnAdd);
            this.panel2.Controls.Add(this.m_btnClose);
            this.panel2.Controls.Add(this.m_btnEdit);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(269, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(148, 325);
            this.panel2.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(16, 195);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(116, 40);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除药品类别";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Location = new System.Drawing.Point(16, 91);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(116, 40);
            this.m_btnAdd.TabIndex = 2;
            this.m_btnAdd.Text = "新增药品类别";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(16, 247);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(116, 40);
            this.m_btnClose.TabIndex = 5;
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_btnEdit
            // 
            this.m_btnEdit.Location = new System.Drawing.Point(16, 143);
            this.m_btnEdit.Name = "m_btnEdit";
            this.m_btnEdit.Size = new System.Drawing.Size(116, 40);
            this.m_btnEdit.TabIndex = 3;
            this.m_btnEdit.Text = "修改药品类别";
            this.m_btnEdit.UseVisualStyleBackColor = true;
            this.m_btnEdit.Click += new System.EventHandler(this.m_btnEdit_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(6, 56);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(136, 23);
            this.txtName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "药品类别：";
            // 
            // frmAnaCategoryManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 325);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAnaCategoryManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品类别管理";
            this.Load += new System.EventHandler(this.frmAnaCategoryManager_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
