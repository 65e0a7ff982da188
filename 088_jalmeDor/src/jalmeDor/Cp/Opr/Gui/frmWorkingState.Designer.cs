namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmWorkingState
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvWorkState = new System.Windows.Forms.ListView();
            this.colNode = new System.Windows.Forms.ColumnHeader();
            this.colWorkClass = new System.Windows.Forms.ColumnHeader();
            this.colNurseWork = new System.Windows.Forms.ColumnHeader();
            this.colWorkResult = new System.Windows.Forms.ColumnHeader();
            this.colExecutor = new System.Windows.Forms.ColumnHeader();
            this.colExecutTime = new System.Windows.Forms.ColumnHeader();
            this.cobNode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cobWorkClass = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cobResult = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvWorkState
            // 
            this.lsvWorkState.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNode,
            this.colWorkClass,
            this.colNurseWork,
            this.colWorkResult,
            this.colExecutor,
            this.colExecutTime});
            this.lsvWorkState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvWorkState.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvWorkState.FullRowSelect = true;
            this.lsvWorkState.GridLines = true;
            this.lsvWorkState.Location = new System.Drawing.Point(3, 17);
            this.lsvWorkState.MultiSelect = false;
            this.lsvWorkState.Name = "lsvWorkState";
            this.lsvWorkState.Size = new System.Drawing.Size(990, 413);
            this.lsvWorkState.TabIndex = 8;
            this.lsvWorkState.UseCompatibleStateImageBehavior = false;
            this.lsvWorkState.View = System.Windows.Forms.View.Details;
            this.lsvWorkState.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvWorkState_ColumnClick);
            // 
            // colNode
            // 
            this.colNode.Text = "节点号";
            this.colNode.Width = 70;
            // 
            // colWorkClass
            // 
            this.colWorkClass.Text = "工作分类";
            this.colWorkClass.Width = 79;
            // 
            // colNurseWork
            // 
            this.colNurseWork.Text = "工作描述";
            this.colNurseWork.Width = 450;
            // 
            // colWorkResult
            // 
            this.colWorkResult.Text = "结果";
            this.colWorkResult.Width = 80;
            // 
            // colExecutor
            // 
            this.colExecutor.Text = "执行人";
            this.colExecutor.Width = 97;
            // 
            // colExecutTime
            // 
            this.colExecutTime.Text = "执行时间";
            this.colExecutTime.Width = 160;
            // 
            // cobNode
            // 
            this.cobNode.FormattingEnabled = true;
            this.cobNode.Location = new System.Drawing.Point(85, 28);
            this.cobNode.Name = "cobNode";
            this.cobNode.Size = new System.Drawing.Size(121, 20);
            this.cobNode.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "节点筛选：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(234, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "工作分类：";
            // 
            // cobWorkClass
            // 
            this.cobWorkClass.FormattingEnabled = true;
            this.cobWorkClass.Items.AddRange(new object[] {
            "全部",
            "诊疗工作",
            "护理工作"});
            this.cobWorkClass.Location = new System.Drawing.Point(314, 28);
            this.cobWorkClass.Name = "cobWorkClass";
            this.cobWorkClass.Size = new System.Drawing.Size(121, 20);
            this.cobWorkClass.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lsvWorkState);
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(996, 433);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "工作情况列表";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(700, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 39);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "查  询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cobResult);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.cobNode);
            this.groupBox2.Controls.Add(this.cobWorkClass);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(15, 444);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(993, 65);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询操作";
            // 
            // cobResult
            // 
            this.cobResult.FormattingEnabled = true;
            this.cobResult.Items.AddRange(new object[] {
            "全部",
            "已执行",
            "未执行"});
            this.cobResult.Location = new System.Drawing.Point(551, 28);
            this.cobResult.Name = "cobResult";
            this.cobResult.Size = new System.Drawing.Size(121, 20);
            this.cobResult.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(470, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 16;
            this.label3.Text = "结果筛选：";
            // 
            // frmWorkingState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 516);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmWorkingState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "护理和诊疗工作执行情况";
            this.Load += new System.EventHandler(this.frmCpNurseMark_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.ListView lsvWorkState;
        private System.Windows.Forms.ColumnHeader colNurseWork;
        private System.Windows.Forms.ColumnHeader colNode;
        private System.Windows.Forms.ColumnHeader colWorkClass;
        private System.Windows.Forms.ColumnHeader colWorkResult;
        private System.Windows.Forms.ColumnHeader colExecutor;
        private System.Windows.Forms.ColumnHeader colExecutTime;
        internal System.Windows.Forms.ComboBox cobNode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cobWorkClass;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.ComboBox cobResult;
        private System.Windows.Forms.Label label3;
    }
}
