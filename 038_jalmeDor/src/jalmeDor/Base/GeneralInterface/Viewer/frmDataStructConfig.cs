/*
 * Runs a window for keeping a mapping between local and third-party data fields: a tree on the
 * left lists entries, and a three-column grid shows the mapping rows of the selected entry.
 * CreateController attaches a clsCtl_DataStructConfig, and the handlers cast objController back to
 * that type, so it must run before any event fires. Loading the form calls the controller's init
 * method. Selecting a child node clears the grid and has the controller fill it for the
 * parent-name/node-name pair. Commit passes the same pair to the controller's save method and then
 * reloads the grid.
 */
using jalmeDor.Base.GeneralInterface.Controller;
using jalmeDor.Base.Gui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.GeneralInterface.Viewer
{
    public class frmDataStructConfig : frmMDI_Child_Base
    {
        public frmDataStructConfig()
        {
            InitializeComponent();
        }
        #region Windows Form 设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal TreeView tvFuncInfo;
        internal DataGridView dgvDataStruct;
        private DataGridViewTextBoxColumn HisStruct;
        private Panel pnlBottom;
        private Panel pnlLeft;
        private Button btnCommit;
        private DataGridViewTextBoxColumn PlatformStruct;
        private DataGridViewTextBoxColumn colDesc;


        public override void CreateController()
        {
            this.objController = new clsCtl_DataStructConfig();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmDataStructConfig_Load(object sender, EventArgs e)
        {
            ((clsCtl_DataStructConfig)this.objController).m_mthInitForm();
        }

        private void tvFuncInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Removes from the top until only the uncommitted new-row placeholder is left, since
            // removing that placeholder throws.
            while (dgvDataStruct.Rows.Count != 0 && !dgvDataStruct.Rows[0].IsNewRow)
            {
                dgvDataStruct.Rows.RemoveAt(0);
            }
            // Top-level nodes have no parent and carry no details, so the grid stays empty for
            // them.
            if (e.Node.Parent == null)
            {
                return;
            }
            ((clsCtl_DataStructConfig)this.objController).m_mthAddStructDetail(e.Node.Parent.Name, e.Node.Name);

        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Saving needs a selected child node, because its parent's name and its own name form
            // the key.
            if (tvFuncInfo.SelectedNode == null || tvFuncInfo.SelectedNode.Parent == null)
            {
                return;
            }
            ((clsCtl_DataStructConfig)this.objController).m_mthSaveXml(((TreeView)tvFuncInfo).SelectedNode.Parent.Name, ((TreeView)tvFuncInfo).SelectedNode.Name);

            // Reloads after saving so the grid shows what the controller now holds.
            while (dgvDataStruct.Rows.Count != 0 && !dgvDataStruct.Rows[0].IsNewRow)
            {
                dgvDataStruct.Rows.RemoveAt(0);
            }
            ((clsCtl_DataStructConfig)this.objController).m_mthAddStructDetail(((TreeView)tvFuncInfo).SelectedNode.Parent.Name, ((TreeView)tvFuncInfo).SelectedNode.Name);
        }

        private void DataGirdViewCellPaste(DataGridView p_Data)
        {
            try
            {
                //获取剪贴板的内容，并按行分割    
                string pasteText = Clipboard.GetText().Trim('\r', '\n');
                if (string.IsNullOrEmpty(pasteText)) return;

                // Splitting on CR and LF separately with RemoveEmptyEntries drops the empty piece
                // between a CRLF pair; for example "a\tb\r\nc\td" gives two lines.
                string[] strArray = pasteText.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                foreach (string str in strArray)
                {
                    if (string.IsNullOrEmpty(str.Trim())) continue;
                    string[] row = str.Split('\t');
                    // Expects the grid to be bound to a DataTable; otherwise the cast throws and
                    // the catch shows the error.
                    DataTable dt = (DataTable)p_Data.DataSource;
                    // Tab-separated values fill columns in order; a line with more values than the
                    // table has columns throws.
                    dt.Rows.Add(row);
                    p_Data.DataSource = dt;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private void dgvDataStruct_KeyDown(object sender, KeyEventArgs e)
        {
            //ctrl + v 粘贴
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.V && sender != null && sender.GetType() == typeof(DataGridView))
            {
                DataGirdViewCellPaste((DataGridView)sender);
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCommit = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tvFuncInfo = new System.Windows.Forms.TreeView();
            this.dgvDataStruct = new System.Windows.Forms.DataGridView();
            this.HisStruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlatformStruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataStruct)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCommit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 436);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(788, 43);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnCommit
            // 
            this.btnCommit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommit.Location = new System.Drawing.Point(12, 8);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 1;
            this.btnCommit.Text = "提交";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tvFuncInfo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(329, 436);
            this.pnlLeft.TabIndex = 1;
            // 
            // tvFuncInfo
            // 
            this.tvFuncInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFuncInfo.HideSelection = false;
            this.tvFuncInfo.Location = new System.Drawing.Point(0, 0);
            this.tvFuncInfo.Name = "tvFuncInfo";
            this.tvFuncInfo.Size = new System.Drawing.Size(329, 436);
            this.tvFuncInfo.TabIndex = 5;
            this.tvFuncInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFuncInfo_AfterSelect);
            // 
            // dgvDataStruct
            // 
            this.dgvDataStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HisStruct,
            this.PlatformStruct,
            this.colDesc});
            // Set after the columns are added: Mono's DataGridView auto-sizes each column as it is
            // added and fails while the new-row placeholder has fewer cells than columns.
            this.dgvDataStruct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDataStruct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataStruct.Location = new System.Drawing.Point(329, 0);
            this.dgvDataStruct.Name = "dgvDataStruct";
            this.dgvDataStruct.RowTemplate.Height = 23;
            this.dgvDataStruct.Size = new System.Drawing.Size(459, 436);
            this.dgvDataStruct.TabIndex = 2;
            this.dgvDataStruct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDataStruct_KeyDown);
            // 
            // HisStruct
            // 
            this.HisStruct.DataPropertyName = "HisStruct";
            this.HisStruct.Frozen = true;
            this.HisStruct.HeaderText = "HIS数据字段";
            this.HisStruct.Name = "HisStruct";
            this.HisStruct.Width = 67;
            // 
            // PlatformStruct
            // 
            this.PlatformStruct.DataPropertyName = "PlatformStruct";
            this.PlatformStruct.Frozen = true;
            this.PlatformStruct.HeaderText = "第三方数据字段";
            this.PlatformStruct.Name = "PlatformStruct";
            this.PlatformStruct.Width = 83;
            // 
            // colDesc
            // 
            this.colDesc.DataPropertyName = "colDesc";
            this.colDesc.Frozen = true;
            this.colDesc.HeaderText = "描述";
            this.colDesc.Name = "colDesc";
            this.colDesc.Width = 51;
            // 
            // frmDataStructConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 479);
            this.Controls.Add(this.dgvDataStruct);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmDataStructConfig";
            this.Text = "数据关系维护";
            this.Load += new System.EventHandler(this.frmDataStructConfig_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataStruct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
