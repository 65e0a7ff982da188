using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 病人选择：列出报表数据中的病人(按登记号去重)，勾选后确定，m_arrRegId 返回所选登记号
    /// </summary>
    public class frmPatientList : Form
    {
        /// <summary>
        /// 所选病人的登记号
        /// </summary>
        public ArrayList m_arrRegId = new ArrayList();

        internal CheckedListBox m_lsvPatient;
        private CheckBox m_chkAll;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmPatientList()
        {
            InitializeComponent();
        }

        /// <param name="p_dvPatient">报表数据(含 registerid_chr，有姓名、床号列时一并显示)</param>
        public frmPatientList(DataView p_dvPatient)
            : this()
        {
            m_mthLoad(p_dvPatient);
        }

        private void InitializeComponent()
        {
            this.m_lsvPatient = new CheckedListBox();
            this.m_chkAll = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.m_lsvPatient.CheckOnClick = true;
            this.m_lsvPatient.Location = new Point(8, 8);
            this.m_lsvPatient.Size = new Size(300, 300);
            this.m_chkAll.Text = "全选";
            this.m_chkAll.Location = new Point(8, 318);
            this.m_chkAll.Size = new Size(80, 24);
            this.m_chkAll.CheckedChanged += new EventHandler(m_chkAll_CheckedChanged);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(140, 316);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(228, 316);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvPatient, m_chkAll, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(316, 350);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "病人列表";
        }

        private void m_mthLoad(DataView p_dvPatient)
        {
            if (p_dvPatient == null || p_dvPatient.Table == null)
            {
                return;
            }
            DataColumnCollection cols = p_dvPatient.Table.Columns;
            string strRegCol = m_strFindColumn(cols, "registerid_chr", "bihregisterid_chr");
            if (strRegCol == null)
            {
                return;
            }
            string strNameCol = m_strFindColumn(cols, "lastname_vchr", "patientname", "name_vchr");
            string strBedCol = m_strFindColumn(cols, "bedname", "code_chr", "bedcode", "bedno");
            Hashtable htRegId = new Hashtable();
            foreach (DataRowView drv in p_dvPatient)
            {
                string strRegId = drv[strRegCol].ToString().Trim();
                if (strRegId == "" || htRegId.ContainsKey(strRegId))
                {
                    continue;
                }
                htRegId.Add(strRegId, null);
                string strText = (strBedCol == null ? "" : drv[strBedCol].ToString().Trim() + "  ")
                    + (strNameCol == null ? strRegId : drv[strNameCol].ToString().Trim());
                m_lsvPatient.Items.Add(new clsListItem(strRegId, strText));
            }
        }

        internal static string m_strFindColumn(DataColumnCollection p_cols, params string[] p_strNames)
        {
            foreach (string strName in p_strNames)
            {
                if (p_cols.Contains(strName))
                {
                    return strName;
                }
            }
            return null;
        }

        private void m_chkAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lsvPatient.Items.Count; i++)
            {
                m_lsvPatient.SetItemChecked(i, m_chkAll.Checked);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_arrRegId = new ArrayList();
            foreach (object objItem in m_lsvPatient.CheckedItems)
            {
                m_arrRegId.Add(((clsListItem)objItem).m_strID);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 列表项：ID + 显示文字
        /// </summary>
        internal class clsListItem
        {
            public string m_strID;
            public string m_strText;
            public object m_objTag;
            public clsListItem(string p_strID, string p_strText)
            {
                m_strID = p_strID;
                m_strText = p_strText;
            }
            public override string ToString()
            {
                return m_strText;
            }
        }
    }
}
