namespace jalmeDor.Opd.Register.Dict.Gui
{
    public class frmRegStreetInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmRegStreetInfo() : base() {
            // 此调用是设计器所必需的
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_RegStreetInfo();
            objController.Set_GUI_Apperance(this);

        }//End Function

        /// <summary>
        /// 保存市区新街道的信息
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_btnSave_Click(object sender, System.EventArgs e)
        {
           
            ((clsCtl_RegStreetInfo) objController).m_mthSavaStreetInfo();
               
          //这里保存 进行新增和修改
        }

        /// <summary>
        /// 新增市区新街道的信息
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_btnNew_Click(object sender, System.EventArgs e)
        {
            this.m_txtName.Text = "";
            this.m_txtNumber.Text = "";
            m_lblIsStopUse.Text = "正常";
            m_txtName.Tag = null;
            this.m_txtName.Focus();
        }

        /// <summary>
        /// 设置是否停用的标记
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_btnStopUse_Click(object sender, System.EventArgs e)
        {
           
            ((clsCtl_RegStreetInfo) objController).m_mthStopUse();
              
          //设置是否使用标记
        }

        /// <summary>
        /// 删除  市区新街道的信息
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_btnDelete_Click(object sender, System.EventArgs e)
        {
            
            ((clsCtl_RegStreetInfo) objController).m_mthDelete();
              //删除
        }
        /// <summary>
        /// 退出关闭此页面
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 在ListBox中选中哪行的时候将该行的数据显示在右边的输入控件
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_lvwShow_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_lvwShow.SelectedIndices.Count > 0)
            {
                this.m_txtName.Text = m_lvwShow.SelectedItems[0].SubItems[2].Text;
                this.m_txtNumber.Text = m_lvwShow.SelectedItems[0].SubItems[1].Text;
                this.m_txtName.Tag = m_lvwShow.SelectedItems[0].Tag;

                if (m_lvwShow.SelectedItems[0].SubItems[4].Text.Trim() == "1")
                {
                    
                    m_lblIsStopUse.Text = "正常";
                    m_btnStopUse.Text = "停用";
                    m_btnStopUse.Tag = "0";
                }
                else
                {
                    m_lblIsStopUse.Text = "已停用";
                    m_btnStopUse.Text = "恢复";
                    m_btnStopUse.Tag = "1";
                }

            }
        }

        /// <summary>
        /// 定义快捷键
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void frmRegStreetInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys keyCode = e.KeyCode;
             switch (keyCode)
            {
                case System.Windows.Forms.Keys.A:
                    m_btnNew_Click(sender, e);
                    break;
                case System.Windows.Forms.Keys.S:
                    m_btnSave_Click(sender, e);
                    break;
                case System.Windows.Forms.Keys.D:
                    m_btnDelete_Click(sender, e);
                    break;
                case System.Windows.Forms.Keys.Escape:
                    if (System.Windows.Forms.MessageBox.Show("确认退出吗?", "示例软件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                  {
                      this.m_btnExit_Click(sender, e);
                  }
                    break;
            }//End Switch

        }//End Sub
        
        /// <summary>
        /// 对市区街道编码只能输入数字
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_txtNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)) )
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 窗口加载时加载市区新街道的信息
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void frmRegStreetInfo_Load(object sender, System.EventArgs e)
        {
           
            ((clsCtl_RegStreetInfo) objController).m_mthGetAllStreet();
              
        }

        /// <summary>
        /// 在这儿设置 对输入的文本框的规范
        /// <param name="sender" />
        /// <param name="e" />
        /// </summary>
        private void m_txtNumber_Leave(object sender, System.EventArgs e)
        {
         
            //保证存放street编码的列的值的长度为4
            if ((this.m_txtNumber.Text.Length < 4) && (this.m_txtNumber.Text.Length > 0))
                this.m_txtNumber.Text = this.m_txtNumber.Text.PadLeft(4, '0');
              
        }

        #region 代码由设计器生成

        /// <summary>
        /// 清理所有正在使用的资源
        /// <param name="disposing">如果应释放托管资源，为 true</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         private System.Windows.Forms.Panel m_pnlButton;
        internal SourceLibrary.Windows.Forms.TextBoxTyped m_txtNumber;
        internal SourceLibrary.Windows.Forms.TextBoxTyped m_txtName;
        internal System.Windows.Forms.Label m_lblIsStopUse;
        internal System.Windows.Forms.Button m_btnStopUse;
        private System.Windows.Forms.Button m_btnExit;
        private System.Windows.Forms.Button m_btnDelete;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.Button m_btnNew;
        private System.Windows.Forms.Label m_lblName;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ListView m_lvwShow;
        private System.Windows.Forms.Panel m_pnlList;
        internal System.Windows.Forms.ColumnHeader colID;
        internal System.Windows.Forms.ColumnHeader colNumber;
        internal System.Windows.Forms.ColumnHeader colStreet;
        internal System.Windows.Forms.ColumnHeader colIsUse;
        internal System.Windows.Forms.ColumnHeader colFlag;
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            m_pnlButton = new System.Windows.Forms.Panel();
            m_txtNumber = new SourceLibrary.Windows.Forms.TextBoxTyped();
            m_txtName = new SourceLibrary.Windows.Forms.TextBoxTyped();
            m_lblIsStopUse = new System.Windows.Forms.Label();
            m_btnStopUse = new System.Windows.Forms.Button();
            m_btnStopUse.Click += new System.EventHandler(m_btnStopUse_Click);
            m_btnExit = new System.Windows.Forms.Button();
            m_btnExit.Click += new System.EventHandler(m_btnExit_Click);
            m_btnDelete = new System.Windows.Forms.Button();
            m_btnDelete.Click += new System.EventHandler(m_btnDelete_Click);
            m_btnSave = new System.Windows.Forms.Button();
            m_btnSave.Click += new System.EventHandler(m_btnSave_Click);
            m_btnNew = new System.Windows.Forms.Button();
            m_btnNew.Click += new System.EventHandler(m_btnNew_Click);
            m_lblName = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            m_lvwShow = new System.Windows.Forms.ListView();
            m_lvwShow.SelectedIndexChanged += new System.EventHandler(m_lvwShow_SelectedIndexChanged);
            colID = new System.Windows.Forms.ColumnHeader();
            colNumber = new System.Windows.Forms.ColumnHeader();
            colStreet = new System.Windows.Forms.ColumnHeader();
            colIsUse = new System.Windows.Forms.ColumnHeader();
            colFlag = new System.Windows.Forms.ColumnHeader();
            m_pnlList = new System.Windows.Forms.Panel();
            m_pnlButton.SuspendLayout();
            m_pnlList.SuspendLayout();
            this.SuspendLayout();
            //
            //m_pnlButton
            //
            m_pnlButton.Controls.Add(m_txtNumber);
            m_pnlButton.Controls.Add(m_txtName);
            m_pnlButton.Controls.Add(m_lblIsStopUse);
            m_pnlButton.Controls.Add(m_btnStopUse);
            m_pnlButton.Controls.Add(m_btnExit);
            m_pnlButton.Controls.Add(m_btnDelete);
            m_pnlButton.Controls.Add(m_btnSave);
            m_pnlButton.Controls.Add(m_btnNew);
            m_pnlButton.Controls.Add(m_lblName);
            m_pnlButton.Controls.Add(label1);
            m_pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            m_pnlButton.Location = new System.Drawing.Point(474, 0);
            m_pnlButton.Name = "m_pnlButton";
            m_pnlButton.Size = new System.Drawing.Size(256, 430);
            m_pnlButton.TabIndex = 3;
            //
            //m_txtNumber
            //
            this.m_txtNumber.EnableAutoValidation = true;
            this.m_txtNumber.EnableEnterKeyValidate = true;
            this.m_txtNumber.EnableEscapeKeyUndo = true;
            this.m_txtNumber.EnableLastValidValue = true;
            this.m_txtNumber.ErrorProvider = null;
            this.m_txtNumber.ErrorProviderMessage = "Invalid value";
            this.m_txtNumber.ForceFormatText = true;
            m_txtNumber.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            m_txtNumber.Location = new System.Drawing.Point(50, 96);
            this.m_txtNumber.MaxLength = 4;
            m_txtNumber.Name = "m_txtNumber";
            m_txtNumber.Size = new System.Drawing.Size(180, 23);
            m_txtNumber.TabIndex = 17;
            m_txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_txtNumber_KeyPress);
            m_txtNumber.Leave += new System.EventHandler(m_txtNumber_Leave);
            //
            //m_txtName
            //
            this.m_txtName.EnableAutoValidation = true;
            this.m_txtName.EnableEnterKeyValidate = true;
            this.m_txtName.EnableEscapeKeyUndo = true;
            this.m_txtName.EnableLastValidValue = true;
            this.m_txtName.ErrorProvider = null;
            this.m_txtName.ErrorProviderMessage = "Invalid value";
            this.m_txtName.ForceFormatText = true;
            m_txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            m_txtName.Location = new System.Drawing.Point(50, 44);
            this.m_txtName.MaxLength = 20;
            m_txtName.Name = "m_txtName";
            m_txtName.Size = new System.Drawing.Size(180, 23);
            m_txtName.TabIndex = 0;
            //
            //m_lblIsStopUse
            //
            m_lblIsStopUse.Location = new System.Drawing.Point(80, 12);
            m_lblIsStopUse.Name = "m_lblIsStopUse";
            m_lblIsStopUse.Size = new System.Drawing.Size(128, 23);
            m_lblIsStopUse.TabIndex = 14;
            m_lblIsStopUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //m_btnStopUse
            //
            m_btnStopUse.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            m_btnStopUse.Location = new System.Drawing.Point(80, 274);
            m_btnStopUse.Name = "m_btnStopUse";
            m_btnStopUse.Size = new System.Drawing.Size(128, 32);
            m_btnStopUse.TabIndex = 13;
            m_btnStopUse.Text = "停用";
            m_btnStopUse.UseVisualStyleBackColor = false;
            //
            //m_btnExit
            //
            m_btnExit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            m_btnExit.Location = new System.Drawing.Point(80, 354);
            m_btnExit.Name = "m_btnExit";
            m_btnExit.Size = new System.Drawing.Size(128, 32);
            m_btnExit.TabIndex = 9;
            m_btnExit.Text = "退出(Esc)";
            m_btnExit.UseVisualStyleBackColor = false;
            //
            //m_btnDelete
            //
            m_btnDelete.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            m_btnDelete.Location = new System.Drawing.Point(80, 314);
            m_btnDelete.Name = "m_btnDelete";
            m_btnDelete.Size = new System.Drawing.Size(128, 32);
            m_btnDelete.TabIndex = 8;
            m_btnDelete.Text = "删除(&D)";
            m_btnDelete.UseVisualStyleBackColor = false;
            //
            //m_btnSave
            //
            m_btnSave.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            m_btnSave.Location = new System.Drawing.Point(80, 234);
            m_btnSave.Name = "m_btnSave";
            m_btnSave.Size = new System.Drawing.Size(128, 32);
            m_btnSave.TabIndex = 7;
            m_btnSave.Text = "保存(&S)";
            m_btnSave.UseVisualStyleBackColor = false;
            //
            //m_btnNew
            //
            m_btnNew.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            m_btnNew.Location = new System.Drawing.Point(80, 194);
            m_btnNew.Name = "m_btnNew";
            m_btnNew.Size = new System.Drawing.Size(128, 32);
            m_btnNew.TabIndex = 6;
            m_btnNew.Text = "新增(&A)";
            m_btnNew.UseVisualStyleBackColor = false;
            //
            //m_lblName
            //
            m_lblName.Location = new System.Drawing.Point(4, 51);
            m_lblName.Name = "m_lblName";
            m_lblName.Size = new System.Drawing.Size(52, 16);
            m_lblName.TabIndex = 0;
            m_lblName.Text = "街道：";
            //
            //label1
            //
            label1.Location = new System.Drawing.Point(4, 103);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 16);
            label1.TabIndex = 12;
            label1.Text = "编号：";
            //
            //m_lvwShow
            //
            m_lvwShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            colID,
            colNumber,
            colStreet,
            colIsUse,
            colFlag});
            m_lvwShow.Dock = System.Windows.Forms.DockStyle.Fill;
            m_lvwShow.FullRowSelect = true;
            m_lvwShow.GridLines = true;
            m_lvwShow.HideSelection = false;
            m_lvwShow.Location = new System.Drawing.Point(0, 0);
            m_lvwShow.MultiSelect = false;
            m_lvwShow.Name = "m_lvwShow";
            m_lvwShow.Size = new System.Drawing.Size(730, 430);
            m_lvwShow.TabIndex = 63;
            m_lvwShow.UseCompatibleStateImageBehavior = false;
            m_lvwShow.View = System.Windows.Forms.View.Details;
            //
            //colID
            //
            colID.Text = "街道ID";
            colID.Width = 80;
            //
            //colNumber
            //
            colNumber.Text = "编号";
            colNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            colNumber.Width = 80;
            //
            //colStreet
            //
            colStreet.Text = "街道";
            colStreet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            colStreet.Width = 250;
            //
            //colIsUse
            //
            colIsUse.Text = "使用";
            colIsUse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            colIsUse.Width = 0;
            //
            //colFlag
            //
            colFlag.Text = "是否使用标识";
            colFlag.Width = 0;
            //
            //m_pnlList
            //
            m_pnlList.Controls.Add(m_lvwShow);
            m_pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnlList.Location = new System.Drawing.Point(0, 0);
            m_pnlList.Name = "m_pnlList";
            m_pnlList.Size = new System.Drawing.Size(730, 430);
            m_pnlList.TabIndex = 2;
            //
            //frmRegStreetInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 430);
            this.Controls.Add(m_pnlButton);
            this.Controls.Add(m_pnlList);
            this.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.Name = "frmRegStreetInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "街道信息维护";
            this.Load += new System.EventHandler(frmRegStreetInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmRegStreetInfo_KeyDown);
            m_pnlButton.ResumeLayout(false);
            m_pnlButton.PerformLayout();
            m_pnlList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//End Class
}//End Namespace
