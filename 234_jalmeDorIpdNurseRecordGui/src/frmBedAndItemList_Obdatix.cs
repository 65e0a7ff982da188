using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 床位医嘱项目筛选：左边列出执行单中的病人(t_opr_bih_order_registerid_chr)，右边列出医嘱项目(t_opr_bih_order_name_vchr)，
    /// 确定后 m_lstRegisterId / m_lstItemName 为所勾选的登记号和项目名称
    /// </summary>
    public class frmBedAndItemList_Obdatix : Form
    {
        /// <summary>
        /// 所选病人住院登记流水号
        /// </summary>
        public List<string> m_lstRegisterId = new List<string>();
        /// <summary>
        /// 所选医嘱项目名称
        /// </summary>
        public List<string> m_lstItemName = new List<string>();

        private CheckedListBox m_lsvPatient;
        private CheckedListBox m_lsvItem;
        private CheckBox m_chkAllPatient;
        private CheckBox m_chkAllItem;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <param name="p_dtbRecord">执行单查询结果</param>
        public frmBedAndItemList_Obdatix(DataTable p_dtbRecord)
        {
            InitializeComponent();
            m_mthLoad(p_dtbRecord);
        }

        private void InitializeComponent()
        {
            this.m_lsvPatient = new CheckedListBox();
            this.m_lsvItem = new CheckedListBox();
            this.m_chkAllPatient = new CheckBox();
            this.m_chkAllItem = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.m_lsvPatient.CheckOnClick = true;
            this.m_lsvPatient.Location = new Point(8, 8);
            this.m_lsvPatient.Size = new Size(240, 320);
            this.m_lsvItem.CheckOnClick = true;
            this.m_lsvItem.Location = new Point(256, 8);
            this.m_lsvItem.Size = new Size(280, 320);
            this.m_chkAllPatient.Text = "全选病人";
            this.m_chkAllPatient.Location = new Point(8, 336);
            this.m_chkAllPatient.Size = new Size(90, 24);
            this.m_chkAllPatient.CheckedChanged += new EventHandler(m_chkAllPatient_CheckedChanged);
            this.m_chkAllItem.Text = "全选项目";
            this.m_chkAllItem.Location = new Point(256, 336);
            this.m_chkAllItem.Size = new Size(90, 24);
            this.m_chkAllItem.CheckedChanged += new EventHandler(m_chkAllItem_CheckedChanged);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(368, 334);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(456, 334);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvPatient, m_lsvItem, m_chkAllPatient, m_chkAllItem, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(544, 366);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "床位及医嘱项目选择";
        }

        /// <summary>
        /// 列出不重复的病人和医嘱项目
        /// </summary>
        private void m_mthLoad(DataTable p_dtbRecord)
        {
            if (p_dtbRecord == null)
            {
                return;
            }
            DataColumnCollection cols = p_dtbRecord.Columns;
            string strRegCol = clsListPickItem.m_strFindColumn(cols, "t_opr_bih_order_registerid_chr");
            string strItemCol = clsListPickItem.m_strFindColumn(cols, "t_opr_bih_order_name_vchr");
            string strBedCol = clsListPickItem.m_strFindColumn(cols, "bedcode", "bedname", "t_bse_bed_code_chr", "code_chr");
            string strNameCol = clsListPickItem.m_strFindColumn(cols, "lastname_vchr", "patientname", "t_bse_patient_lastname_vchr");
            Hashtable htRegId = new Hashtable();
            Hashtable htItem = new Hashtable();
            foreach (DataRow dr in p_dtbRecord.Rows)
            {
                if (strRegCol != null)
                {
                    string strRegId = dr[strRegCol].ToString().Trim();
                    if (strRegId != "" && !htRegId.ContainsKey(strRegId))
                    {
                        htRegId.Add(strRegId, null);
                        string strText = (strBedCol == null ? "" : dr[strBedCol].ToString().Trim() + "  ")
                            + (strNameCol == null ? strRegId : dr[strNameCol].ToString().Trim());
                        m_lsvPatient.Items.Add(new clsListPickItem(strRegId, strText));
                    }
                }
                if (strItemCol != null)
                {
                    string strItem = dr[strItemCol].ToString().Trim();
                    if (strItem != "" && !htItem.ContainsKey(strItem))
                    {
                        htItem.Add(strItem, null);
                        m_lsvItem.Items.Add(new clsListPickItem(strItem, strItem));
                    }
                }
            }
        }

        private void m_chkAllPatient_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lsvPatient.Items.Count; i++)
            {
                m_lsvPatient.SetItemChecked(i, m_chkAllPatient.Checked);
            }
        }

        private void m_chkAllItem_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lsvItem.Items.Count; i++)
            {
                m_lsvItem.SetItemChecked(i, m_chkAllItem.Checked);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_lstRegisterId = new List<string>();
            m_lstItemName = new List<string>();
            foreach (object objItem in m_lsvPatient.CheckedItems)
            {
                m_lstRegisterId.Add(((clsListPickItem)objItem).m_strID);
            }
            foreach (object objItem in m_lsvItem.CheckedItems)
            {
                m_lstItemName.Add(((clsListPickItem)objItem).m_strID);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
