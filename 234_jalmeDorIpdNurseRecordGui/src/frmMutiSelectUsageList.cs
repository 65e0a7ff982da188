using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 用法多选：列出查询结果中出现过的用法(dosetypeid_chr)，确定后 SelectedUsageList 为所勾选的用法ID
    /// </summary>
    public class frmMutiSelectUsageList : Form
    {
        /// <summary>
        /// 所选用法ID
        /// </summary>
        public List<string> SelectedUsageList = new List<string>();

        private CheckedListBox m_lsvUsage;
        private CheckBox m_chkAll;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <param name="p_dtbRecord">执行单查询结果</param>
        public frmMutiSelectUsageList(DataTable p_dtbRecord)
        {
            InitializeComponent();
            m_mthLoad(p_dtbRecord);
        }

        private void InitializeComponent()
        {
            this.m_lsvUsage = new CheckedListBox();
            this.m_chkAll = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.m_lsvUsage.CheckOnClick = true;
            this.m_lsvUsage.Location = new Point(8, 8);
            this.m_lsvUsage.Size = new Size(260, 300);
            this.m_chkAll.Text = "全选";
            this.m_chkAll.Location = new Point(8, 318);
            this.m_chkAll.Size = new Size(60, 24);
            this.m_chkAll.CheckedChanged += new EventHandler(m_chkAll_CheckedChanged);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(100, 316);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(188, 316);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvUsage, m_chkAll, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(276, 348);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用法选择";
        }

        /// <summary>
        /// 列出不重复的用法
        /// </summary>
        private void m_mthLoad(DataTable p_dtbRecord)
        {
            if (p_dtbRecord == null || !p_dtbRecord.Columns.Contains("dosetypeid_chr"))
            {
                return;
            }
            string strNameCol = clsListPickItem.m_strFindColumn(p_dtbRecord.Columns, "dosetypename_vchr", "usagename_vchr", "usagename", "dosetypename", "usage_vchr");
            Hashtable htUsage = new Hashtable();
            foreach (DataRow dr in p_dtbRecord.Rows)
            {
                string strID = dr["dosetypeid_chr"].ToString().Trim();
                if (strID == "" || htUsage.ContainsKey(strID))
                {
                    continue;
                }
                htUsage.Add(strID, null);
                m_lsvUsage.Items.Add(new clsListPickItem(strID, strNameCol == null ? strID : dr[strNameCol].ToString().Trim()));
            }
        }

        private void m_chkAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lsvUsage.Items.Count; i++)
            {
                m_lsvUsage.SetItemChecked(i, m_chkAll.Checked);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            SelectedUsageList = new List<string>();
            foreach (object objItem in m_lsvUsage.CheckedItems)
            {
                SelectedUsageList.Add(((clsListPickItem)objItem).m_strID);
            }
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 选择列表项：ID + 显示文字
    /// </summary>
    internal class clsListPickItem
    {
        public string m_strID;
        public string m_strText;
        public clsListPickItem(string p_strID, string p_strText)
        {
            m_strID = p_strID;
            m_strText = p_strText;
        }
        public override string ToString()
        {
            return m_strText;
        }

        /// <summary>
        /// 取第一个存在的列名，没有则为 null
        /// </summary>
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
    }
}
