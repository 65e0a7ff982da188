using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区病人列表选择(护理报表用)：选病区后列出该病区在床病人，勾选后确定，
    /// m_arrBedId 为所选病人的住院登记流水号(见 clsCtl_BedPatientListNursing.sendTheBill)。
    /// 构造时给了登记号集合则只列出其中的病人，否则列出病区全部在床病人。
    /// </summary>
    public class frmBedPatientListNursing : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        /// <summary>
        /// 病区
        /// </summary>
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        /// <summary>
        /// 病人列表
        /// </summary>
        internal DataGridView m_dtvPersonList;
        /// <summary>
        /// 全选
        /// </summary>
        internal CheckBox m_chkSelectAll;
        private Label m_lblArea;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        /// <summary>
        /// 可列出的病人住院登记流水号
        /// </summary>
        internal Hashtable m_hasRegId;
        /// <summary>
        /// 所选病人的住院登记流水号
        /// </summary>
        public ArrayList m_arrBedId = new ArrayList();
        #endregion

        /// <summary>
        /// 列出病区全部在床病人
        /// </summary>
        public frmBedPatientListNursing()
            : this(new clsAllRegId())
        {
        }

        /// <param name="p_hasRegId">只列出这些住院登记流水号的病人</param>
        public frmBedPatientListNursing(Hashtable p_hasRegId)
        {
            m_hasRegId = (p_hasRegId == null ? new clsAllRegId() : p_hasRegId);
            InitializeComponent();
        }

        /// <summary>
        /// 没有给登记号集合时：任何登记号都可列出
        /// </summary>
        private class clsAllRegId : Hashtable
        {
            public override bool Contains(object key)
            {
                return key != null;
            }
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_BedPatientListNursing();
            this.objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            this.m_lblArea = new Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtvPersonList = new DataGridView();
            this.m_chkSelectAll = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvPersonList)).BeginInit();
            this.SuspendLayout();
            // m_lblArea
            this.m_lblArea.Text = "病区:";
            this.m_lblArea.Location = new Point(8, 12);
            this.m_lblArea.Size = new Size(40, 21);
            this.m_lblArea.TextAlign = ContentAlignment.MiddleLeft;
            // m_txtArea
            this.m_txtArea.Location = new Point(50, 12);
            this.m_txtArea.Size = new Size(180, 21);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            // m_dtvPersonList
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn();
            colSelect.Name = "ISINCEPT_INT";
            colSelect.HeaderText = "选择";
            colSelect.TrueValue = "1";
            colSelect.FalseValue = "0";
            colSelect.Width = 40;
            colSelect.ReadOnly = true;
            this.m_dtvPersonList.Columns.Add(colSelect);
            this.m_dtvPersonList.Columns.Add("bedname", "床号");
            this.m_dtvPersonList.Columns.Add("name_vchr", "姓名");
            this.m_dtvPersonList.Columns.Add("sex_chr", "性别");
            this.m_dtvPersonList.Columns.Add("inpatientid_chr", "住院号");
            this.m_dtvPersonList.Columns["bedname"].Width = 60;
            this.m_dtvPersonList.Columns["name_vchr"].Width = 90;
            this.m_dtvPersonList.Columns["sex_chr"].Width = 40;
            this.m_dtvPersonList.Columns["inpatientid_chr"].Width = 100;
            this.m_dtvPersonList.AllowUserToAddRows = false;
            this.m_dtvPersonList.AllowUserToDeleteRows = false;
            this.m_dtvPersonList.RowHeadersVisible = false;
            this.m_dtvPersonList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dtvPersonList.MultiSelect = false;
            this.m_dtvPersonList.Location = new Point(8, 40);
            this.m_dtvPersonList.Size = new Size(360, 320);
            this.m_dtvPersonList.CellClick += new DataGridViewCellEventHandler(this.m_dtvPersonList_CellClick);
            // m_chkSelectAll
            this.m_chkSelectAll.Text = "全选";
            this.m_chkSelectAll.Location = new Point(8, 368);
            this.m_chkSelectAll.Size = new Size(60, 24);
            this.m_chkSelectAll.CheckedChanged += new EventHandler(this.m_chkSelectAll_CheckedChanged);
            // m_cmdOK
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(200, 366);
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            // m_cmdCancel
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(288, 366);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            // frmBedPatientListNursing
            this.ClientSize = new Size(376, 400);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lblArea, m_txtArea, m_dtvPersonList, m_chkSelectAll, m_cmdOK, m_cmdCancel });
            this.CancelButton = this.m_cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "病区病人列表";
            this.Load += new EventHandler(this.frmBedPatientListNursing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvPersonList)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmBedPatientListNursing_Load(object sender, EventArgs e)
        {
            ((clsCtl_BedPatientListNursing)this.objController).IniTheForm();
        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_BedPatientListNursing)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_BedPatientListNursing)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_BedPatientListNursing)this.objController).m_txtAreaSelectItem(lviSelected);
        }

        private void m_chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            ((clsCtl_BedPatientListNursing)this.objController).SelectAll();
        }

        private void m_dtvPersonList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_BedPatientListNursing)this.objController).ChangeTheSelectState(e.RowIndex);
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedPatientListNursing)this.objController).sendTheBill();
            this.DialogResult = DialogResult.OK;
        }
    }
}
