using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ehr.InfectionDiseases.Gui
{
    /// <summary>
    /// 查看传染病记录卡(由 Ehr.Interface clsEHRInterface.m_mthShowInfectionRecord 打开):
    /// 列出医生已上报的传染病记录(Inf_clsInfectionManageServ.m_lngGetInfectionRecordsByEmployeeId 的结果), 可按姓名过滤。
    /// (社区系统 083 的 jalmeDor.CommunitySystem.frmShowInfectionRecord 是同一界面的完整版本, 需要 083 的其它部件。)
    /// </summary>
    public class frmShowInfectionRecord : frmMDI_Child_Base
    {
        private DataTable _m_dtbInfectionRecords;
        private DataGridView m_dgvInfRecords;
        private TextBox m_txtName;
        private Button m_cmdQuery;

        /// <summary>
        /// 包含传染病记录的DataTable(赋值时转为显示用的列)
        /// </summary>
        public DataTable m_dtbInfectionRecords
        {
            get { return _m_dtbInfectionRecords; }
            set
            {
                _m_dtbInfectionRecords = m_mthConvertDataTable(value);
                m_dgvInfRecords.DataSource = _m_dtbInfectionRecords.DefaultView;
            }
        }

        public frmShowInfectionRecord()
        {
            InitializeComponent();
        }

        public frmShowInfectionRecord(DataTable p_dtbResult)
            : this()
        {
            m_dtbInfectionRecords = p_dtbResult;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            FlowLayoutPanel palTop = new FlowLayoutPanel();
            palTop.Dock = DockStyle.Top;
            palTop.Height = 34;
            Label lbl = new Label();
            lbl.Text = "患者姓名：";
            lbl.AutoSize = true;
            lbl.Margin = new Padding(3, 8, 3, 3);
            m_txtName = new TextBox();
            m_txtName.Width = 160;
            m_cmdQuery = new Button();
            m_cmdQuery.Text = "过滤";
            m_cmdQuery.Click += new EventHandler(m_cmdQuery_Click);
            palTop.Controls.Add(lbl);
            palTop.Controls.Add(m_txtName);
            palTop.Controls.Add(m_cmdQuery);

            m_dgvInfRecords = new DataGridView();
            m_dgvInfRecords.Dock = DockStyle.Fill;
            m_dgvInfRecords.ReadOnly = true;
            m_dgvInfRecords.AllowUserToAddRows = false;
            m_dgvInfRecords.AllowUserToDeleteRows = false;
            m_dgvInfRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvInfRecords.AutoGenerateColumns = false;
            m_mthAddColumn("reportdate", "上报时间");
            m_mthAddColumn("patientname", "患者姓名");
            m_mthAddColumn("sexname", "性别");
            m_mthAddColumn("illname", "疾病名称");
            m_mthAddColumn("illtype", "病例分类");
            m_mthAddColumn("illdate", "发病日期");
            m_mthAddColumn("examinedate", "诊断日期");
            m_mthAddColumn("address", "现住址");
            m_mthAddColumn("reportdoctor", "报告医生");

            this.Controls.Add(m_dgvInfRecords);
            this.Controls.Add(palTop);
            this.ClientSize = new Size(860, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "已上报的传染病记录";
            this.ResumeLayout(false);
        }

        private void m_mthAddColumn(string p_strName, string p_strHead)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.DataPropertyName = p_strName;
            col.HeaderText = p_strHead;
            m_dgvInfRecords.Columns.Add(col);
        }

        private static string m_strIllType(object p_objType)
        {
            switch (Convert.ToString(p_objType))
            {
                case "1": return "疑似";
                case "2": return "临床诊断";
                case "3": return "实验室确诊";
                case "4": return "病源携带者";
                default: return "";
            }
        }

        private static string m_strJoin(string p_strSep, params object[] p_objArr)
        {
            System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();
            foreach (object obj in p_objArr)
            {
                string str = Convert.ToString(obj).Trim();
                if (str != "")
                {
                    lst.Add(str);
                }
            }
            return string.Join(p_strSep, lst.ToArray());
        }

        private static object m_objColumn(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn] : null;
        }

        private DataTable m_mthConvertDataTable(DataTable p_dtbResult)
        {
            DataTable dt = new DataTable();
            foreach (string strCol in new string[] { "seqid_int", "patientid", "reportdate", "patientname", "sexname", "illname", "illtype", "illdate", "examinedate", "address", "reportdoctor" })
            {
                dt.Columns.Add(strCol);
            }
            if (p_dtbResult == null)
            {
                return dt;
            }
            foreach (DataRow dr in p_dtbResult.Rows)
            {
                dt.Rows.Add(
                    m_objColumn(dr, "seqid_int"),
                    m_objColumn(dr, "patientid_chr"),
                    m_objColumn(dr, "recorddate_dat"),
                    m_objColumn(dr, "patientname_vchr"),
                    m_objColumn(dr, "sexname"),
                    m_strJoin("-", m_objColumn(dr, "infectioncontentname"), m_objColumn(dr, "infectionnodename")),
                    m_strIllType(m_objColumn(dr, "illtype1_int")),
                    m_objColumn(dr, "illdate_dat"),
                    m_objColumn(dr, "examinedate_dat"),
                    m_strJoin(" ", m_objColumn(dr, "patientaddressprovice_vchr"), m_objColumn(dr, "patientaddresscity_vchr"),
                        m_objColumn(dr, "patientaddresscounty_vchr"), m_objColumn(dr, "patientaddresstown_vchr"), m_objColumn(dr, "patientaddressvillage_vchr")),
                    m_objColumn(dr, "reportdoctorname"));
            }
            dt.AcceptChanges();
            return dt;
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            if (_m_dtbInfectionRecords == null)
            {
                return;
            }
            string strName = m_txtName.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            _m_dtbInfectionRecords.DefaultView.RowFilter = strName == "" ? "" : "patientname like '%" + strName + "%'";
        }
    }
}
