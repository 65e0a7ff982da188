using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康教育记录浏览: no file held this view; written plainly from its caller (clsCtl_InhabitantHealthRecord.
    /// m_mthShowHealthEducationRecord: new frmHealthEducationRecord(居民编码).ShowDialog()). It lists the resident's
    /// health education records that clsDcl_InhabitantHealthRecord.m_lngGetHealthEducationRecord returns, one row a
    /// record, one column a field of the record.
    /// </summary>
    public class frmHealthEducationRecord : Form
    {
        private string m_strInhabitantCode;
        internal ListView m_lsvRecord;
        internal Button m_cmdExit;

        public frmHealthEducationRecord()
        {
            InitializeComponent();
        }

        /// <param name="p_strInhabitantCode">居民编码</param>
        public frmHealthEducationRecord(string p_strInhabitantCode)
            : this()
        {
            m_strInhabitantCode = p_strInhabitantCode;
        }

        private void InitializeComponent()
        {
            m_lsvRecord = new ListView();
            m_cmdExit = new Button();
            this.SuspendLayout();
            m_lsvRecord.Name = "m_lsvRecord";
            m_lsvRecord.Dock = DockStyle.Fill;
            m_lsvRecord.View = View.Details;
            m_lsvRecord.FullRowSelect = true;
            m_lsvRecord.GridLines = true;
            m_cmdExit.Name = "m_cmdExit";
            m_cmdExit.Text = "退出(&X)";
            m_cmdExit.Dock = DockStyle.Bottom;
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);
            this.Controls.Add(m_lsvRecord);
            this.Controls.Add(m_cmdExit);
            this.ClientSize = new Size(760, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmHealthEducationRecord";
            this.Text = "健康教育记录";
            this.Load += new EventHandler(frmHealthEducationRecord_Load);
            this.ResumeLayout(false);
        }

        private void frmHealthEducationRecord_Load(object sender, EventArgs e)
        {
            clsHealthEducation_VO[] l_objRecordArr;
            long l_lngRes = new clsDcl_InhabitantHealthRecord().m_lngGetHealthEducationRecord(m_strInhabitantCode, out l_objRecordArr);
            if (l_lngRes <= 0)
            {
                MessageBox.Show("获取健康教育记录失败", "健康教育记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FieldInfo[] l_fldArr = typeof(clsHealthEducation_VO).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            m_lsvRecord.BeginUpdate();
            m_lsvRecord.Columns.Clear();
            m_lsvRecord.Items.Clear();
            foreach (FieldInfo l_fld in l_fldArr) m_lsvRecord.Columns.Add(l_fld.Name, 100);
            if (l_objRecordArr != null)
            {
                foreach (clsHealthEducation_VO l_objRecord in l_objRecordArr)
                {
                    ListViewItem l_item = null;
                    foreach (FieldInfo l_fld in l_fldArr)
                    {
                        object l_objValue = l_fld.GetValue(l_objRecord);
                        string l_strValue = l_objValue == null ? "" : l_objValue.ToString();
                        if (l_item == null) l_item = new ListViewItem(l_strValue);
                        else l_item.SubItems.Add(l_strValue);
                    }
                    if (l_item == null) l_item = new ListViewItem("");
                    l_item.Tag = l_objRecord;
                    m_lsvRecord.Items.Add(l_item);
                }
            }
            m_lsvRecord.EndUpdate();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
