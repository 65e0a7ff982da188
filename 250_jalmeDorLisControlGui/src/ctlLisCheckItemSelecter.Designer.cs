namespace jalmeDor.Lis.Control.Gui
{
    partial class ctlLisCheckItemSelecter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_txtBox = new System.Windows.Forms.TextBox();
            this.m_lstCheckItemFilter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_lstCheckItem = new System.Windows.Forms.ListView();
            this.chCheckItemName = new System.Windows.Forms.ColumnHeader();
            this.chCheckItemID = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_txtBox
            // 
            this.m_txtBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtBox.Location = new System.Drawing.Point(0, 0);
            this.m_txtBox.Name = "m_txtBox";
            this.m_txtBox.Size = new System.Drawing.Size(190, 21);
            this.m_txtBox.TabIndex = 0;
            this.m_txtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBox_KeyDown);
            // 
            // m_lstCheckItemFilter
            // 
            this.m_lstCheckItemFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lstCheckItemFilter.Location = new System.Drawing.Point(3, 25);
            this.m_lstCheckItemFilter.Name = "m_lstCheckItemFilter";
            this.m_lstCheckItemFilter.Size = new System.Drawing.Size(187, 153);
            this.m_lstCheckItemFilter.TabIndex = 1;
            this.m_lstCheckItemFilter.UseCompatibleStateImageBehavior = false;
            this.m_lstCheckItemFilter.View = System.Windows.Forms.View.Details;
            this.m_lstCheckItemFilter.DoubleClick += new System.EventHandler(this.m_lstCheckItemFilter_DoubleClick);
            this.m_lstCheckItemFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lstCheckItemFilter_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "检验项目";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "检验项目ID";
            this.columnHeader2.Width = 0;
            // 
            // m_lstCheckItem
            // 
            this.m_lstCheckItem.CheckBoxes = true;
            this.m_lstCheckItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCheckItemName,
            this.chCheckItemID});
            this.m_lstCheckItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstCheckItem.GridLines = true;
            this.m_lstCheckItem.Location = new System.Drawing.Point(0, 21);
            this.m_lstCheckItem.Name = "m_lstCheckItem";
            this.m_lstCheckItem.Size = new System.Drawing.Size(190, 179);
            this.m_lstCheckItem.TabIndex = 2;
            this.m_lstCheckItem.UseCompatibleStateImageBehavior = false;
            this.m_lstCheckItem.View = System.Windows.Forms.View.Details;
            // 
            // chCheckItemName
            // 
            this.chCheckItemName.Text = "检验项目";
            this.chCheckItemName.Width = 150;
            // 
            // chCheckItemID
            // 
            this.chCheckItemID.Text = "检验项目ID";
            this.chCheckItemID.Width = 0;
            // 
            // ctlLisCheckItemSelecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lstCheckItem);
            this.Controls.Add(this.m_lstCheckItemFilter);
            this.Controls.Add(this.m_txtBox);
            this.Name = "ctlLisCheckItemSelecter";
            this.Size = new System.Drawing.Size(190, 200);
            this.Load += new System.EventHandler(this.ctlLisCheckItemSelecter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox m_txtBox;
        private System.Windows.Forms.ListView m_lstCheckItemFilter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView m_lstCheckItem;
        private System.Windows.Forms.ColumnHeader chCheckItemName;
        private System.Windows.Forms.ColumnHeader chCheckItemID;
    }
}
