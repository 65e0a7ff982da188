namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmUserInfoBindingSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboType = new System.Windows.Forms.ComboBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtForward = new System.Windows.Forms.TextBox();
            this.btnClear = new ctlCustomButton();
            this.btnCancel = new ctlCustomButton();
            this.btnOk = new ctlCustomButton();
            this.btnAdd = new ctlCustomButton();
            this.btnBack = new ctlCustomButton();
            this.btnDel = new ctlCustomButton();
            this.SuspendLayout();
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "床位号",
            "病区/护理单元",
            "性别",
            "年龄",
            "住院号",
            "科室",
            "姓名",
            "入院日期",
            "入院日期[纯日期]",
            "诊断",
            "空格"});
            this.cboType.Location = new System.Drawing.Point(222,281);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(121, 20);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.DimGray;
            this.pnlMain.Location = new System.Drawing.Point(12, 13);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(842, 251);
            this.pnlMain.TabIndex = 3;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
            // 
            // txtForward
            // 
            this.txtForward.Location = new System.Drawing.Point(37, 280);
            this.txtForward.Name = "txtForward";
            this.txtForward.Size = new System.Drawing.Size(179, 21);
            this.txtForward.TabIndex = 4;
            // 
            // btnClear
            // 
            this.btnClear.BorderColor = System.Drawing.Color.Silver;
            this.btnClear.BorderWidth = 2;
            this.btnClear.ButtonBackColor = System.Drawing.Color.White;
            this.btnClear.ButtonCornerRadius = 3;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.IsMouseDown = false;
            this.btnClear.IsMouseIn = false;
            this.btnClear.Location = new System.Drawing.Point(430, 280);
            this.btnClear.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnClear.MouseClickColor = System.Drawing.Color.Orange;
            this.btnClear.MouseClickForColor = System.Drawing.Color.White;
            this.btnClear.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnClear.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.BorderWidth = 2;
            this.btnCancel.ButtonBackColor = System.Drawing.Color.White;
            this.btnCancel.ButtonCornerRadius = 3;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.IsMouseDown = false;
            this.btnCancel.IsMouseIn = false;
            this.btnCancel.Location = new System.Drawing.Point(754, 282);
            this.btnCancel.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnCancel.MouseClickColor = System.Drawing.Color.Orange;
            this.btnCancel.MouseClickForColor = System.Drawing.Color.White;
            this.btnCancel.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnCancel.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BorderColor = System.Drawing.Color.Silver;
            this.btnOk.BorderWidth = 2;
            this.btnOk.ButtonBackColor = System.Drawing.Color.White;
            this.btnOk.ButtonCornerRadius = 3;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.IsMouseDown = false;
            this.btnOk.IsMouseIn = false;
            this.btnOk.Location = new System.Drawing.Point(673, 281);
            this.btnOk.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnOk.MouseClickColor = System.Drawing.Color.Orange;
            this.btnOk.MouseClickForColor = System.Drawing.Color.White;
            this.btnOk.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnOk.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BorderColor = System.Drawing.Color.Silver;
            this.btnAdd.BorderWidth = 2;
            this.btnAdd.ButtonBackColor = System.Drawing.Color.White;
            this.btnAdd.ButtonCornerRadius = 3;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.IsMouseDown = false;
            this.btnAdd.IsMouseIn = false;
            this.btnAdd.Location = new System.Drawing.Point(349, 280);
            this.btnAdd.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnAdd.MouseClickColor = System.Drawing.Color.Orange;
            this.btnAdd.MouseClickForColor = System.Drawing.Color.White;
            this.btnAdd.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnAdd.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBack
            // 
            this.btnBack.BorderColor = System.Drawing.Color.Silver;
            this.btnBack.BorderWidth = 2;
            this.btnBack.ButtonBackColor = System.Drawing.Color.White;
            this.btnBack.ButtonCornerRadius = 3;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.IsMouseDown = false;
            this.btnBack.IsMouseIn = false;
            this.btnBack.Location = new System.Drawing.Point(511, 280);
            this.btnBack.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnBack.MouseClickColor = System.Drawing.Color.Orange;
            this.btnBack.MouseClickForColor = System.Drawing.Color.White;
            this.btnBack.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnBack.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "回删";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnDel
            // 
            this.btnDel.BorderColor = System.Drawing.Color.Silver;
            this.btnDel.BorderWidth = 2;
            this.btnDel.ButtonBackColor = System.Drawing.Color.White;
            this.btnDel.ButtonCornerRadius = 3;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.IsMouseDown = false;
            this.btnDel.IsMouseIn = false;
            this.btnDel.Location = new System.Drawing.Point(592, 280);
            this.btnDel.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnDel.MouseClickColor = System.Drawing.Color.Orange;
            this.btnDel.MouseClickForColor = System.Drawing.Color.White;
            this.btnDel.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnDel.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 9;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // frmUserInfoBindingSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(866, 317);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtForward);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cboType);
            this.Location = new System.Drawing.Point(0,0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserInfoBindingSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "病人信息绑定设置";
            this.Load += new System.EventHandler(this.frmUserInfoBindingSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboType;
        private ctlCustomButton btnAdd;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox txtForward;
        private ctlCustomButton btnOk;
        private ctlCustomButton btnCancel;
        private ctlCustomButton btnClear;
        private ctlCustomButton btnBack;
        private ctlCustomButton btnDel;
    }
}
