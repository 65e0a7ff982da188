// 上传失败列表 (clsCtl_YBMedStoreDataUpdate 各上传方法所用): 逐条列出失败记录的入参与出参 (JSON).
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.Gui.Viewer
{
    /// <summary>
    /// 一条失败的接口调用: 入参与出参
    /// </summary>
    public class ApiResultError
    {
        public object 入参 { get; set; }
        public object 出参 { get; set; }
    }

    public class frmFailListDisplay : Form
    {
        private readonly DataGridView m_dgvErrors = new DataGridView();
        private List<ApiResultError> m_lstErrors = new List<ApiResultError>();

        public frmFailListDisplay()
        {
            this.Text = "上传失败列表";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(900, 500);
            m_dgvErrors.Dock = DockStyle.Fill;
            m_dgvErrors.ReadOnly = true;
            m_dgvErrors.AllowUserToAddRows = false;
            m_dgvErrors.Columns.Add("colOut", "出参");
            m_dgvErrors.Columns.Add("colIn", "入参");
            m_dgvErrors.Columns[0].Width = 300;
            m_dgvErrors.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Controls.Add(m_dgvErrors);
        }

        public List<ApiResultError> ErrorList
        {
            get { return m_lstErrors; }
            set
            {
                m_lstErrors = value ?? new List<ApiResultError>();
                m_dgvErrors.Rows.Clear();
                foreach (ApiResultError err in m_lstErrors)
                {
                    m_dgvErrors.Rows.Add(m_strText(err.出参), m_strText(err.入参));
                }
            }
        }

        private static string m_strText(object p_objValue)
        {
            if (p_objValue == null) return string.Empty;
            return p_objValue is string ? (string)p_objValue : JsonConvert.SerializeObject(p_objValue);
        }
    }
}
