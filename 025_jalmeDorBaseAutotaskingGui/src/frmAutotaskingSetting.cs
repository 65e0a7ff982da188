namespace jalmeDor.Base.Autotasking.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 自动日结配置窗体: 设置每个任务是否启用及其日结时间, 维护日结人ID列表。
    /// 所有读写都经 ConfigManager 落到 Autotasking.xml; frmAutotasking 关闭本窗体后重新加载配置。
    /// </summary>
    public class frmAutotaskingSetting : Form
    {
        private GroupBox grpTask;
        private TableLayoutPanel tlpTask;
        private GroupBox grpEmp;
        private Label lblFilter;
        private TextBox txtFilter;
        private ListView lsvAllEmp;
        private ListView lsvBalanceEmp;
        private Button btnAddEmp;
        private Button btnRemoveEmp;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// 任务节点, 与 tlpTask 中的勾选框/时间框一一对应 (按 TaskList.GetNames 的顺序)
        /// </summary>
        private List<TaskNode> m_lstTaskNode = new List<TaskNode>();
        private List<CheckBox> m_lstAllowBox = new List<CheckBox>();
        private List<DateTimePicker> m_lstTimeBox = new List<DateTimePicker>();

        /// <summary>
        /// 全部员工 (列: empid, empno, pycode, empname), 取不到时为 null
        /// </summary>
        private DataTable m_dtbAllEmp;

        public frmAutotaskingSetting()
        {
            this.InitializeComponent();
        }

        private void frmAutotaskingSetting_Load(object sender, EventArgs e)
        {
            TaskList list = ConfigManager.m_objGetTaskList();

            // 任务: 配置文件里有的取文件中的值, 没有的取默认值
            foreach (string strName in TaskList.GetNames())
            {
                TaskNode node = (list == null) ? null : list.Get(strName);
                if (node == null)
                {
                    node = TaskList.CreateTaskNode(strName);
                }
                this.m_mthAddTaskRow(node);
            }

            // 员工: 本院的全部员工
            string strHjalririaID = (list != null && !string.IsNullOrEmpty(list.strHJALRIRIAID)) ? list.strHJALRIRIAID : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            this.m_dtbAllEmp = EmployeeManager.m_dtbGetAllEmp(strHjalririaID);
            this.m_mthFillAllEmp();

            // 已配置的日结人
            this.lsvBalanceEmp.Items.Clear();
            if (list != null && list.GetEmpIdList() != null)
            {
                foreach (string strId in list.GetEmpIdList())
                {
                    this.m_mthAddBalanceEmp(strId);
                }
            }
        }

        private void m_mthAddTaskRow(TaskNode node)
        {
            int intRow = this.m_lstTaskNode.Count;

            CheckBox chk = new CheckBox();
            chk.AutoSize = true;
            chk.Text = node.Text;
            chk.Checked = node.IsAllow;
            chk.Anchor = AnchorStyles.Left;

            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = "HH:mm";
            dtp.ShowUpDown = true;
            dtp.Width = 70;
            DateTime dtmTime;
            if (DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + node.DefaultBalanceTime + ":00", out dtmTime))
            {
                dtp.Value = dtmTime;
            }

            this.tlpTask.RowCount = intRow + 1;
            this.tlpTask.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpTask.Controls.Add(chk, 0, intRow);
            this.tlpTask.Controls.Add(dtp, 1, intRow);

            this.m_lstTaskNode.Add(node);
            this.m_lstAllowBox.Add(chk);
            this.m_lstTimeBox.Add(dtp);
        }

        /// <summary>
        /// 按过滤条件 (工号/拼音码/姓名) 填充全部员工列表
        /// </summary>
        private void m_mthFillAllEmp()
        {
            this.lsvAllEmp.BeginUpdate();
            this.lsvAllEmp.Items.Clear();
            if (this.m_dtbAllEmp != null)
            {
                string strFilter = this.txtFilter.Text.Trim().ToLower();
                foreach (DataRow dr in this.m_dtbAllEmp.Rows)
                {
                    string strEmpNo = dr["empno"].ToString().Trim();
                    string strEmpName = dr["empname"].ToString().Trim();
                    string strPyCode = dr["pycode"].ToString().Trim();
                    if (strFilter.Length > 0 && !strEmpNo.ToLower().Contains(strFilter) && !strPyCode.ToLower().Contains(strFilter) && !strEmpName.Contains(strFilter))
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(strEmpNo);
                    item.SubItems.Add(strEmpName);
                    item.Tag = dr["empid"].ToString().Trim();
                    this.lsvAllEmp.Items.Add(item);
                }
            }
            this.lsvAllEmp.EndUpdate();
        }

        /// <summary>
        /// 日结人列表加一行: 工号、姓名从员工表查, 查不到时只显示ID
        /// </summary>
        private void m_mthAddBalanceEmp(string p_strEmpId)
        {
            string strEmpNo = p_strEmpId;
            string strEmpName = "";
            if (this.m_dtbAllEmp != null)
            {
                foreach (DataRow dr in this.m_dtbAllEmp.Rows)
                {
                    if (dr["empid"].ToString().Trim() == p_strEmpId)
                    {
                        strEmpNo = dr["empno"].ToString().Trim();
                        strEmpName = dr["empname"].ToString().Trim();
                        break;
                    }
                }
            }
            ListViewItem item = new ListViewItem(strEmpNo);
            item.SubItems.Add(strEmpName);
            item.Tag = p_strEmpId;
            this.lsvBalanceEmp.Items.Add(item);
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            this.m_mthFillAllEmp();
        }

        private void btnAddEmp_Click(object sender, EventArgs e)
        {
            List<string> lstEmpId = new List<string>();
            foreach (ListViewItem item in this.lsvAllEmp.SelectedItems)
            {
                lstEmpId.Add(item.Tag.ToString());
            }
            if (lstEmpId.Count == 0)
            {
                return;
            }

            // 返回后 lstEmpId 只剩真正新加入文件的ID
            if (ConfigManager.m_blnAddEmpList(lstEmpId))
            {
                foreach (string strId in lstEmpId)
                {
                    this.m_mthAddBalanceEmp(strId);
                }
            }
        }

        private void btnRemoveEmp_Click(object sender, EventArgs e)
        {
            List<string> lstEmpId = new List<string>();
            List<ListViewItem> lstItem = new List<ListViewItem>();
            foreach (ListViewItem item in this.lsvBalanceEmp.SelectedItems)
            {
                lstEmpId.Add(item.Tag.ToString());
                lstItem.Add(item);
            }
            if (lstEmpId.Count == 0)
            {
                return;
            }

            if (ConfigManager.m_blnRemoveEmpList(lstEmpId))
            {
                foreach (ListViewItem item in lstItem)
                {
                    this.lsvBalanceEmp.Items.Remove(item);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnSuccess = true;
            for (int i = 0; i < this.m_lstTaskNode.Count; i++)
            {
                TaskNode node = this.m_lstTaskNode[i];
                node.IsAllow = this.m_lstAllowBox[i].Checked;
                node.DefaultBalanceTime = this.m_lstTimeBox[i].Value.ToString("HH:mm");
                if (!ConfigManager.m_blnSaveTaskNode(node))
                {
                    blnSuccess = false;
                    break;
                }
            }

            if (blnSuccess)
            {
                clsMessageBox.Show("保存成功。");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.grpTask = new GroupBox();
            this.tlpTask = new TableLayoutPanel();
            this.grpEmp = new GroupBox();
            this.lblFilter = new Label();
            this.txtFilter = new TextBox();
            this.lsvAllEmp = new ListView();
            this.lsvBalanceEmp = new ListView();
            this.btnAddEmp = new Button();
            this.btnRemoveEmp = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.grpTask.SuspendLayout();
            this.grpEmp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTask
            // 
            this.grpTask.Controls.Add(this.tlpTask);
            this.grpTask.Location = new Point(12, 12);
            this.grpTask.Name = "grpTask";
            this.grpTask.Size = new Size(616, 130);
            this.grpTask.TabIndex = 0;
            this.grpTask.TabStop = false;
            this.grpTask.Text = "任务列表 (勾选启用，右侧为每天的日结时间)";
            // 
            // tlpTask
            // 
            this.tlpTask.ColumnCount = 2;
            this.tlpTask.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.tlpTask.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTask.Dock = DockStyle.Fill;
            this.tlpTask.Name = "tlpTask";
            this.tlpTask.RowCount = 0;
            this.tlpTask.TabIndex = 0;
            // 
            // grpEmp
            // 
            this.grpEmp.Controls.Add(this.lblFilter);
            this.grpEmp.Controls.Add(this.txtFilter);
            this.grpEmp.Controls.Add(this.lsvAllEmp);
            this.grpEmp.Controls.Add(this.btnAddEmp);
            this.grpEmp.Controls.Add(this.btnRemoveEmp);
            this.grpEmp.Controls.Add(this.lsvBalanceEmp);
            this.grpEmp.Location = new Point(12, 150);
            this.grpEmp.Name = "grpEmp";
            this.grpEmp.Size = new Size(616, 300);
            this.grpEmp.TabIndex = 1;
            this.grpEmp.TabStop = false;
            this.grpEmp.Text = "日结人";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new Point(10, 24);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "查找(工号/拼音/姓名)：";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(150, 20);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(120, 21);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // lsvAllEmp
            // 
            this.lsvAllEmp.Columns.Add("工号", 90);
            this.lsvAllEmp.Columns.Add("姓名", 120);
            this.lsvAllEmp.FullRowSelect = true;
            this.lsvAllEmp.HideSelection = false;
            this.lsvAllEmp.Location = new Point(10, 48);
            this.lsvAllEmp.Name = "lsvAllEmp";
            this.lsvAllEmp.Size = new Size(260, 240);
            this.lsvAllEmp.TabIndex = 1;
            this.lsvAllEmp.View = View.Details;
            // 
            // btnAddEmp
            // 
            this.btnAddEmp.Location = new Point(278, 120);
            this.btnAddEmp.Name = "btnAddEmp";
            this.btnAddEmp.Size = new Size(60, 28);
            this.btnAddEmp.TabIndex = 2;
            this.btnAddEmp.Text = "添加>>";
            this.btnAddEmp.Click += new EventHandler(this.btnAddEmp_Click);
            // 
            // btnRemoveEmp
            // 
            this.btnRemoveEmp.Location = new Point(278, 160);
            this.btnRemoveEmp.Name = "btnRemoveEmp";
            this.btnRemoveEmp.Size = new Size(60, 28);
            this.btnRemoveEmp.TabIndex = 3;
            this.btnRemoveEmp.Text = "<<移除";
            this.btnRemoveEmp.Click += new EventHandler(this.btnRemoveEmp_Click);
            // 
            // lsvBalanceEmp
            // 
            this.lsvBalanceEmp.Columns.Add("工号", 90);
            this.lsvBalanceEmp.Columns.Add("姓名", 120);
            this.lsvBalanceEmp.FullRowSelect = true;
            this.lsvBalanceEmp.HideSelection = false;
            this.lsvBalanceEmp.Location = new Point(346, 48);
            this.lsvBalanceEmp.Name = "lsvBalanceEmp";
            this.lsvBalanceEmp.Size = new Size(260, 240);
            this.lsvBalanceEmp.TabIndex = 4;
            this.lsvBalanceEmp.View = View.Details;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(452, 460);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(548, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmAutotaskingSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 502);
            this.Controls.Add(this.grpTask);
            this.Controls.Add(this.grpEmp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutotaskingSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动日结配置";
            this.Load += new EventHandler(this.frmAutotaskingSetting_Load);
            this.grpTask.ResumeLayout(false);
            this.grpEmp.ResumeLayout(false);
            this.grpEmp.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
